/*
 * Allows the giggling state only for child-stage pawns with a mood need at or above 66 percent, on
 * top of the base checks; 0.70 qualifies, 0.50 does not, and pawns without mood never giggle.
 */
using RimWorld;
using Verse;
using Verse.AI;

namespace ChildrenCryAndLaugh
{
    public class MentalStateWorker_ChildGiggle : MentalStateWorker
    {
        public override bool StateCanOccur(Pawn pawn)
        {
            if (!base.StateCanOccur(pawn))
                return false;

            if (pawn.DevelopmentalStage.Child())
            {
                if (pawn.needs?.mood != null)
                {
                    return pawn.needs.mood.CurLevelPercentage >= 0.66f;
                }
            }

            return false;
        }
    }
}
