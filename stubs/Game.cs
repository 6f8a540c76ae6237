// A plain stand-in for the game's Assembly-CSharp, not the game: only what the mod and its example call.
using System;
using System.Collections.Generic;
using RimWorld;
using Verse;
using Verse.AI;

namespace Verse
{
    public class Def { public string defName; }
    public class Thing { }
    public class Map { public List<Pawn> pawns = new List<Pawn>(); }
    public enum DevelopmentalStage { Baby, Child, Adult }

    public static class DevelopmentalStageExtensions
    {
        public static bool Baby(this DevelopmentalStage stage) => stage == DevelopmentalStage.Baby;
        public static bool Child(this DevelopmentalStage stage) => stage == DevelopmentalStage.Child;
    }

    public class Pawn : Thing
    {
        public string name;
        public DevelopmentalStage DevelopmentalStage;
        public Pawn_NeedsTracker needs = new Pawn_NeedsTracker();
        public Pawn mother, father;
        public Map map;
        public MentalState mentalState;
        public List<ClamorDef> heard = new List<ClamorDef>();
        public Pawn GetMother() => mother;
        public Pawn GetFather() => father;
        public void HearClamor(Thing source, ClamorDef type) => heard.Add(type);
    }

    public class Pawn_NeedsTracker { public Need_Mood mood; }
    public class Need_Mood { public float CurLevelPercentage; public ThoughtHandler thoughts = new ThoughtHandler(); }
    public class ThoughtHandler { public MemoryThoughtHandler memories = new MemoryThoughtHandler(); }

    public class MemoryThoughtHandler
    {
        public List<(ThoughtDef, Pawn)> Memories = new List<(ThoughtDef, Pawn)>();
        /// <summary>
        /// Only appends a pair here; the game's TryGainMemory builds a memory thought and applies
        /// its stacking rules.
        /// </summary>
        public void TryGainMemory(ThoughtDef def, Pawn otherPawn) => Memories.Add((def, otherPawn));
    }
}

namespace Verse.AI
{
    public class MentalStateDef : Def { public Type stateClass, workerClass; }

    public class MentalStateWorker { public virtual bool StateCanOccur(Pawn pawn) => pawn.mentalState == null; }

    public class MentalState
    {
        public Pawn pawn;

        public void Tick()
        {
            foreach (Pawn hearer in pawn.map.pawns)
                if (hearer != pawn)
                    AuraEffect(pawn, hearer);
        }

        protected virtual void AuraEffect(Thing source, Pawn hearer) { }
    }
}

namespace RimWorld
{
    public class DefOf : Attribute { }
    /// <summary>
    /// Empty here, while the game's version warns when a DefOf class is used before defs are
    /// loaded.
    /// </summary>
    public static class DefOfHelper { public static void EnsureInitializedInCtor(Type defOf) { } }
    public class ThoughtDef : Def { }
    public class ClamorDef : Def { }
    public static class ClamorDefOf { public static ClamorDef BabyCry = new ClamorDef { defName = "BabyCry" }; }
    public class MentalState_BabyCry : MentalState { }
    public class MentalState_BabyGiggle : MentalState { }
}
