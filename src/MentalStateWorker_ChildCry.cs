/*
 * Allows the crying state only for child-stage pawns with a mood need at or below 33 percent, on
 * top of the base checks; 0.30 qualifies and 0.40 does not.
 */
using RimWorld;
using Verse;
using Verse.AI;

namespace ChildrenCryAndLaugh
{
    public class MentalStateWorker_ChildCry : MentalStateWorker
    {
        public override bool StateCanOccur(Pawn pawn)
        {
            if (!base.StateCanOccur(pawn))
                return false;

            if (pawn.DevelopmentalStage.Child())
            {
                if (pawn.needs?.mood != null)
                {
                    return pawn.needs.mood.CurLevelPercentage <= 0.33f;
                }
            }

            return false;
        }
    }
}
