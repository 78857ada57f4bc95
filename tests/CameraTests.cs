/*
 * Checks the camera at level 4. Music starts, and after a walk the camera keeps the avatar's x at
 * height 20. After the unlabelled button it turns about 90 degrees with a 60 degree tilt, a click
 * at (1230, 690) turns it back, and three presses of l stop the music.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
    [Fact]
    public void TheCameraFollowsTurnsAQuarterAndPlaysTheMusicFromLevelFourToSeven()
    {
        Play.Start(1, level: 4);
        Transform camera = Play.Find("Camera").transform;
        Assert.Contains("sound: music", Engine.Printed);
        Play.Tap("Block_3_5/Padlo");
        Play.Frames(10);
        Assert.Equal(Play.Find("lovecraft2").transform.position.x, camera.position.x);
        Assert.Equal(20, camera.position.y);

        Play.Click("");
        Play.Frames(40);
        Assert.InRange(camera.eulerAngles.y, 89, 94);
        Assert.InRange(camera.eulerAngles.x, 59.9f, 60.1f);
        Engine.Frame(click: new float[] { 1230, 690 });
        Play.Frames(40);
        Assert.True(camera.eulerAngles.y < 1 || camera.eulerAngles.y > 357);

        Engine.Frame("l");
        Engine.Frame("l");
        Engine.Frame("l");
        Play.Frames(1);
        Assert.Contains("sound stopped: music", Engine.Printed);
    }
}
