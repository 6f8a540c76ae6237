/*
 * Reuses the inherited baby crying state for children, so each hearer gets a clamor plus a cry
 * memory chosen by stage and parentage.
 */
using Verse;
using RimWorld;
using Verse.AI;

namespace ChildrenCryAndLaugh
{
    public class MentalState_ChildCry : MentalState_BabyCry
    {
        protected override void AuraEffect(Thing source, Pawn hearer)
        {
            // This runs before the checks, so hearers without mood and non-pawn sources still
            // produce the clamor.
            hearer.HearClamor(source, ClamorDefOf.BabyCry);

            Pawn sourceChild = source as Pawn;
            if (sourceChild == null || hearer.needs?.mood == null)
                return;

            ThoughtDef thought = ChildMoodUtility.GetCryThought(sourceChild, hearer);
            if (thought != null)
            {
                hearer.needs.mood.thoughts.memories.TryGainMemory(thought, sourceChild);
            }
        }
    }
}
