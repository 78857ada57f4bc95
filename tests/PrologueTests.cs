/*
 * Checks the prologue reached from New Game and Play: the camera and avatar exist without the
 * story, and the opening thought, fog and sanity bar are drawn. Tapping the book hides it, adds a
 * pentagram and draws its text, and OK sets the next thought. Walking to the gate floor builds
 * level 0 with the avatar at its start.
 */
using UnityEngine;
using Xunit;

public class PrologueTests
{
    [Fact]
    public void PlayStartsThePrologueWhoseBookOpensTheGateToLevelZero()
    {
        Play.Start(0);
        Play.Click("New Game");
        Play.Frames(1);
        Play.Click("Play");
        Play.Frames(1);
        Assert.NotNull(Play.Find("Camera"));
        Assert.NotNull(Play.Find("lovecraft2"));
        Assert.Null(Play.Find("Story"));
        Assert.True(Play.Drawn("„It really was a dream. \nBut now... \nAm I awake now? \nMy work...\nI must to finish my work.”"));
        Assert.True(Play.Drawn("ForgTexture"));
        Assert.True(Play.Drawn("EpelmCS"));

        Play.Tap("Konyv");
        Assert.Contains("sound: book", Engine.Printed);
        Assert.False(Play.Find("Konyv").GetComponent<Renderer>().enabled);
        Assert.NotNull(Play.Find("pentagram"));
        Assert.True(Play.Drawn("Placeholder text of the prologue's book: the words that open the gate."));
        Play.Click("OK");
        Assert.StartsWith("„Something happened.", CAMScript.LovecraftSzoveg);

        Play.Tap("Padlo_2_0");
        // A hundred frames give the avatar time to reach the gate floor and for level 0 to be
        // built.
        Play.Frames(100);
        Assert.NotNull(Play.Find("Level"));
        Assert.Equal(0, CAMScript.Level_Index);
        Assert.Equal(new Vector3(5, 0, 25), Play.Find("lovecraft2").transform.position);
    }
}
