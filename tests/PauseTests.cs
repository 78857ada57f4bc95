/*
 * Checks pausing. Escape sets the time scale to 0, so the walking avatar stays put, and the pause
 * menu is drawn. Resume sets the scale back to 1, and Main Menu loads the menu scene with time
 * running again. The prologue pauses the same way, and there Exit Game quits.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
    [Fact]
    public void EscapePausesAndResumesAndMainMenuOpensSceneZero()
    {
        Play.Start(1);
        Play.Tap("Block_3_5/Padlo");
        Engine.Frame("Escape");
        Assert.Equal(0, Time.timeScale);
        Vector3 place = Play.Find("lovecraft2").transform.position;
        Play.Frames(5);
        Assert.Equal(place, Play.Find("lovecraft2").transform.position);
        Assert.True(Play.Drawn("Exit Game"));
        Play.Click("Resume");
        Assert.Equal(1, Time.timeScale);

        Engine.Frame("Escape");
        Play.Frames(1);
        Play.Click("Main Menu");
        Play.Frames(1);
        Assert.NotNull(Play.Find("MenuCamera"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TheProloguePausesToo()
    {
        Play.Start(0);
        Play.Click("New Game");
        Play.Frames(1);
        Play.Click("Play");
        Engine.Frame("Escape");
        Play.Frames(1);
        Play.Click("Exit Game");
        Assert.True(Engine.Quit);
        // The next Escape unpauses, leaving the time scale at 1.
        Engine.Frame("Escape");
        Assert.Equal(1, Time.timeScale);
    }
}
