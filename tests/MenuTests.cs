/*
 * Checks the main menu in scene 0. Credits and Menu swap between the credits and the menu, the
 * sound button mutes, the website button prints an open request, the screen button sets full
 * screen and Exit quits. New Game replaces the menu with the story and a Play button.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuDrawsItsButtonsAndNewGameOpensTheStory()
    {
        Play.Start(0);
        Assert.True(Play.Drawn("New Game"));
        Assert.False(Play.Drawn("Continue"));

        Play.Click("Credits");
        Play.Frames(1);
        Assert.True(Play.Drawn("TMMLogo"));
        Play.Click("Menu");
        Play.Frames(1);
        Assert.True(Play.Drawn("Credits"));

        Play.Click("AUDON");
        Assert.Equal(0, AudioListener.volume);
        Play.Click("Go Maze website");
        Assert.Contains("open: http://studio.example/", Engine.Printed);
        Play.Click("SCREEN");
        Assert.True(Screen.fullScreen);
        Play.Click("Exit");
        Assert.True(Engine.Quit);

        Play.Click("New Game");
        Play.Frames(1);
        Assert.True(Play.Drawn("Placeholder story text: the dream, the waking, and the work that must be finished."));
        Assert.True(Play.Drawn("Play"));
        Assert.False(Play.Drawn("New Game"));
    }
}
