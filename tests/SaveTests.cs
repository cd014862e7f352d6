/*
 * Checks how the save components rewrite the four-entry score file: the best of the current stage
 * is kept if it is higher, and the fourth entry always takes the latest score.
 */
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void SaveKeepsTheHigherBestOfItsStageAndAlwaysTheLatest()
    {
        Load("stage1");
        Scores(500, 600, 700, 0);
        savescore save = Get<savescore>("savescore");
        // 300 is below the stage1 best of 500, so only the latest entry changes.
        save.savestart(300);
        Assert.Equal(new float[] { 500, 600, 700, 300 }, Saved());
        save.savestart(800);
        Assert.Equal(new float[] { 800, 600, 700, 800 }, Saved());

        Load("stage2");
        Get<savescore>("savescore").savestart(650);
        Assert.Equal(new float[] { 800, 650, 700, 650 }, Saved());
    }

    [Fact]
    public void SaveWithFewerThanFourEntriesSavesNothing()
    {
        Load("stage1");
        // With three entries the file is left as it was.
        Scores(500, 0, 0);
        Get<savescore>("savescore").savestart(900);
        Assert.Equal(new float[] { 500, 0, 0 }, Saved());
    }

    [Fact]
    public void Savescore2And3WriteTheBestTheyCompareWith()
    {
        Scores(0, 100, 100, 0);
        // These are built by hand outside any scene, and savescore2 and savescore3 compare with
        // and write the second and third entries.
        new GameObject("save2").AddComponent<savescore2>().savestart(200);
        Assert.Equal(new float[] { 0, 200, 100, 200 }, Saved());
        new GameObject("save3").AddComponent<savescore3>().savestart(150);
        Assert.Equal(new float[] { 0, 200, 150, 150 }, Saved());
    }
}
