/*
 * Reuses the inherited baby giggling state for children, so each hearer with mood gains a
 * stage-based giggle memory credited to the giggling child, with no clamor.
 */
using Verse;
using RimWorld;
using Verse.AI;

namespace ChildrenCryAndLaugh
{
    public class MentalState_ChildGiggle : MentalState_BabyGiggle
    {
        protected override void AuraEffect(Thing source, Pawn hearer)
        {
            Pawn sourceChild = source as Pawn;
            if (sourceChild == null || hearer.needs?.mood == null)
                return;

            ThoughtDef thought = ChildMoodUtility.GetGiggleThought(hearer);
            if (thought != null)
            {
                hearer.needs.mood.thoughts.memories.TryGainMemory(thought, sourceChild);
            }
        }
    }
}
