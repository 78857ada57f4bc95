/*
 * Checks level changes. Key l clears the book, eye, shadows and old blocks, builds level 4 with
 * its first thought, refills sanity and stamina and saves the index. Key k kills the avatar, and
 * the same level restarts with the avatar able to walk again. The last exit at level 7 shows the
 * ending, whose Credits button sets and saves level 0.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSwitchTests
{
    [Fact]
    public void KeyLBuildsTheNextLevelAfterClearingTheLast()
    {
        Play.Start(1, level: 3);
        Play.Tap("Konyv");
        Play.Tap("Szem");
        Avatar.Epelme = 40;
        Avatar.Stamina = 30;
        Engine.Frame("l");
        Play.Frames(1);
        Assert.Equal(4, CAMScript.Level_Index);
        Assert.Null(BookV.arnyalakok);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Arnyalak" && o.activeInHierarchy);
        Assert.False(BookV.Konyv_felszedve);
        Assert.Null(Play.Find("Blockk_Pajaveg"));
        Assert.Single(Engine.Objects, o => o.name == "Block_1_5");
        Assert.Equal("Placeholder thought 0 (shown at level 4).", CAMScript.LovecraftSzoveg);
        Assert.Equal(100, Avatar.Epelme);
        Assert.Equal(100, Avatar.Stamina);
        Assert.Contains(Play.Find("Szem").transform.position, CAMScript.KBlock_list);
        // Zeroing the index and reloading the save shows that moving to level 4 also wrote it to
        // the file.
        CAMScript.Level_Index = 0;
        SaverXML.Load_Builder_XML();
        Assert.Equal(4, CAMScript.Level_Index);
    }

    [Fact]
    public void DeathRestartsTheSameLevelAndTheAvatarWalksAgain()
    {
        Play.Start(1, level: 2);
        Play.Tap("Block_3_5/Padlo");
        Play.Frames(10);
        Engine.Frame("k");
        Play.Frames(1);
        Assert.Contains("sound: death", Engine.Printed);
        Play.Frames(1);
        Assert.Equal(2, CAMScript.Level_Index);
        // After death the avatar is back at the level's start, (5, 0, 25).
        Assert.Equal(new Vector3(5, 0, 25), Play.Find("lovecraft2").transform.position);

        Play.Tap("Block_3_5/Padlo");
        Play.Frames(10);
        Assert.Equal(1, Avatar.Megy);
        Assert.True(Play.Find("lovecraft2").transform.position.x > 6);
    }

    [Fact]
    public void TouchingTheLastExitShowsTheEndingWhoseCreditsResetTheLevel()
    {
        Play.Start(1, level: 7);
        Play.Tap("Konyv");
        Play.Find("lovecraft2").transform.position = Play.Find("Blockk_Pajaveg").transform.position;
        Play.Frames(4);
        Assert.True(Menu.jatekveg);
        Assert.Contains(Engine.Drawn, c => c.Kind == "label" && c.Text.StartsWith("„Was it a nightmare?"));

        Play.Click("Credits");
        Assert.Equal(0, CAMScript.Level_Index);
        // Writing 5 into the field and reloading shows that the file itself holds 0, not just the
        // field.
        CAMScript.Level_Index = 5;
        SaverXML.Load_Builder_XML();
        Assert.Equal(0, CAMScript.Level_Index);
        Play.Frames(1);
        Assert.True(Play.Drawn("TMMLogo"));
    }
}
