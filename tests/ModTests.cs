/*
 * Runs the example over the mod's own folder, four levels above the test output directory, with a
 * colony given as text, and compares the whole printed trace.
 */
using Xunit;

public class ModTests
{
    static string Run(string colony)
    {
        var output = new StringWriter();
        Example.Run(AppContext.BaseDirectory + "../../../..", new StringReader(colony), output);
        return output.ToString();
    }

    /// <summary>
    /// Expects Kid's low mood to start the cry: all others hear it, but Mum and Dad, its parents,
    /// and Old, without mood, gain no memory.
    /// </summary>
    [Fact]
    public void CryingChildIsHeardAndRememberedButNotByItsParents() => Assert.Equal(
        "Kid starts ZENDETO_ChildCry\nMum hears BabyCry\nDad hears BabyCry\n"
        + "Bob hears BabyCry\nBob gains ZENDETO_HeardChildCrying from Kid\nBaby hears BabyCry\nBaby gains ZENDETO_BabyHeardChildCrying from Kid\n"
        + "Sis hears BabyCry\nSis gains ZENDETO_ChildHeardChildCrying from Kid\nOld hears BabyCry\n",
        Run("Mum Adult 0.8\nDad Adult 0.8\nKid Child 0.3 Mum Dad\nBob Adult 0.8\nBaby Baby 0.8\nSis Child 0.5\nOld Adult -"));

    [Fact]
    public void GigglingChildIsRememberedWithNoClamor() => Assert.Equal(
        "Kid starts ZENDETO_ChildGiggle\nMum gains ZENDETO_HeardChildGiggling from Kid\n"
        + "Baby gains ZENDETO_BabyHeardChildGiggling from Kid\nSis gains ZENDETO_ChildHeardChildGiggling from Kid\n",
        Run("Mum Adult 0.5\nKid Child 0.7 Mum\nBaby Baby 0.5\nSis Child 0.5\nOld Adult -"));

    /// <summary>
    /// Expects no state and no output for these moods.
    /// </summary>
    [Fact]
    public void NobodyStartsOutsideTheThresholds() =>
        Assert.Equal("", Run("A Child 0.4\nB Child 0.5\nC Adult 0.2\nD Child -"));
}
