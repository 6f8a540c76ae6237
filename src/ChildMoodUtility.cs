/*
 * Chooses the mood memory a pawn gains on hearing a child cry or giggle, based on the hearer's
 * developmental stage, and binds those memory defs to static fields. The two mental states call
 * these selectors for each hearer and add whatever memory is returned, and a null return means no
 * memory is added.
 */
using Verse;
using RimWorld;

namespace ChildrenCryAndLaugh
{
    /// <summary>
    /// Each field is filled from the thought def whose name matches the field name.
    /// </summary>
    [DefOf]
    public static class ChildMoodThoughtDefOf
    {
        public static ThoughtDef ZENDETO_HeardChildCrying;
        public static ThoughtDef ZENDETO_HeardChildGiggling;
        public static ThoughtDef ZENDETO_ChildHeardChildCrying;
        public static ThoughtDef ZENDETO_ChildHeardChildGiggling;
        public static ThoughtDef ZENDETO_BabyHeardChildCrying;
        public static ThoughtDef ZENDETO_BabyHeardChildGiggling;

        static ChildMoodThoughtDefOf()
        {
            DefOfHelper.EnsureInitializedInCtor(typeof(ChildMoodThoughtDefOf));
        }
    }

    public static class ChildMoodUtility
    {
        public static ThoughtDef GetCryThought(Pawn sourceChild, Pawn hearer)
        {
            if (hearer?.needs?.mood == null)
                return null;

            if (hearer.DevelopmentalStage.Baby())
                return ChildMoodThoughtDefOf.ZENDETO_BabyHeardChildCrying;
            if (hearer.DevelopmentalStage.Child())
                return ChildMoodThoughtDefOf.ZENDETO_ChildHeardChildCrying;
            // Only hearers past the child stage reach this check, so babies and children still get
            // their memory even when they are the crying child's parent.
            if (IsBiologicalParent(sourceChild, hearer))
                return null;

            return ChildMoodThoughtDefOf.ZENDETO_HeardChildCrying;
        }

        public static ThoughtDef GetGiggleThought(Pawn hearer)
        {
            if (hearer?.needs?.mood == null)
                return null;

            if (hearer.DevelopmentalStage.Baby())
                return ChildMoodThoughtDefOf.ZENDETO_BabyHeardChildGiggling;
            if (hearer.DevelopmentalStage.Child())
                return ChildMoodThoughtDefOf.ZENDETO_ChildHeardChildGiggling;

            return ChildMoodThoughtDefOf.ZENDETO_HeardChildGiggling;
        }

        private static bool IsBiologicalParent(Pawn sourceChild, Pawn hearer)
        {
            // Parentage is matched only against the child's mother and father references.
            return hearer == sourceChild.GetMother() || hearer == sourceChild.GetFather();
        }
    }
}
