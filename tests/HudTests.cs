/*
 * Checks the in-game HUD: the gold count, bars scaled by value, and the thought after the book
 * closes, with the book text back only through vegkonyv. It also checks the Szem and Terkep
 * buttons, drawn once their objects are tapped, each opening its own camera, with TerkepCam
 * replacing SzemCam.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
    [Fact]
    public void TheHudDrawsGoldBarsBookThoughtAndTheEyeAndMapButtons()
    {
        Play.Start(1);
        Avatar.Epelme = 50;
        Play.Frames(1);
        Assert.True(Play.Drawn("0"));
        // Sanity 50 gives a width of 110 and full stamina gives 220, so each point is 2.2 units
        // wide.
        Assert.Equal(110, Engine.Drawn.Find(c => c.Text == "EpelmCS").Rect.width, 0);
        Assert.Equal(220, Engine.Drawn.Find(c => c.Text == "StaminaCS").Rect.width, 0);
        Play.Tap("Konyv");
        Play.Click("OK");
        Play.Frames(1);
        Assert.True(Play.Drawn("„A gate once again! I must hurry!”"));
        Assert.False(Play.Drawn("Placeholder text of the book of level 0."));
        Play.Click("vegkonyv");
        Play.Frames(1);
        Assert.True(Play.Drawn("Placeholder text of the book of level 0."));

        Assert.False(Play.Drawn("Szem"));
        Play.Tap("Szem");
        Assert.True(Play.Drawn("Szem"));
        Play.Click("Szem");
        Assert.NotNull(Play.Find("SzemCam"));
        Play.Tap("Terkep");
        Play.Click("Terkep");
        Assert.NotNull(Play.Find("TerkepCam"));
        Assert.Null(Play.Find("SzemCam"));
    }
}
