using UnityEngine;
using Xunit;

public class HudTests
{
    [Fact]
    public void PickingUpTheEyeShowsItsButtonWhichSwitchesItsCamera()
    {
        Play.Start(1);
        Play.Frames(1);
        Assert.False(Play.Drawn("Szem"));
        Play.Tap("Szem");
        Assert.True(Play.Drawn("Szem"));
        Play.Click("Szem");
        Assert.NotNull(Play.Find("SzemCam"));
        Play.Click("Szem");
        Assert.Null(Play.Find("SzemCam"));
    }
}
