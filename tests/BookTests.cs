/*
 * Checks picking up the book at level 3: it puts the exit block, four shadows and Carnby on the
 * candidate list and draws the level's text. It also checks the book at level 0, where it plays
 * its sound once, and a second tap after reactivating it changes neither the shadows nor the
 * thought.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BookTests
{
    [Fact]
    public void TheBookShowsTheExitAndShadowsAndTheExitAdvancesTheLevel()
    {
        Play.Start(1, level: 3);
        Play.Tap("Konyv");
        Assert.Contains(Play.Find("Blockk_Pajaveg").transform.position, CAMScript.KBlock_list);
        Assert.Equal(4, BookV.arnyalakok.Length);
        Assert.All(BookV.arnyalakok, s => Assert.Contains(CAMScript.KBlock_list, p => Vector3.Distance(p, s.transform.position) < 0.5f));
        Assert.Contains(Play.Find("Carnby").transform.position, CAMScript.KBlock_list);
        Assert.True(Play.Drawn("Placeholder text of the book of level 3."));

        // Setting the avatar onto the exit block's place and running one frame is enough to
        // advance the level index.
        Play.Find("lovecraft2").transform.position = Play.Find("Blockk_Pajaveg").transform.position;
        Play.Frames(1);
        Assert.Equal(4, CAMScript.Level_Index);
    }

    [Fact]
    public void TheBookOpensOnlyOnceALevelAndAtLevelZeroGivesItsThought()
    {
        Play.Start(1);
        Play.Tap("Konyv");
        GameObject[] shadows = BookV.arnyalakok;
        Play.Click("OK");
        Play.Find("Konyv").SetActive(true);
        Play.Tap("Konyv");
        Assert.Same(shadows, BookV.arnyalakok);
        Assert.Single(shadows);
        Assert.Single(Engine.Printed, "sound: book");
        Assert.False(CAMScript.NyKonyvGUI);
        Assert.Equal("„A gate once again! I must hurry!”", CAMScript.LovecraftSzoveg);
    }
}
