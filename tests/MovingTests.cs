/*
 * Checks movement. One tap on a floor walks and a second tap runs and drains stamina; running out
 * ends the run with a heartbeat, and stamina recovers. Holding the avatar at its start for 45
 * frames marks it stuck, after which it stays near x 5 while sanity rises.
 */
using UnityEngine;
using Xunit;

public class MovingTests
{
    [Fact]
    public void ClickingAFloorWalksAndClickingItAgainRunsUntilStaminaRunsOut()
    {
        Play.Start(1);
        Transform avatar = Play.Find("lovecraft2").transform;
        Play.Tap("Block_8_5/Padlo");
        Play.Frames(20);
        Assert.Equal(1, Avatar.Megy);
        // The tap frame plus 20 frames give 21 steps of 0.11 from x 5, so 5 + 2.31 = 7.31.
        Assert.Equal(5 + 21 * 0.11f, avatar.position.x, 2);
        Assert.Contains("sound: step", Engine.Printed);

        Play.Tap("Block_8_5/Padlo");
        Play.Frames(20);
        Assert.Equal(2, Avatar.Megy);
        Assert.True(Avatar.Stamina < 85);
        Assert.Contains("sound: run", Engine.Printed);

        // With only 2.5 stamina left, two frames of running are expected to end the run.
        Avatar.Stamina = 2.5f;
        Play.Frames(2);
        Assert.False(Avatar.Fut);
        Assert.Contains("sound: heartbeat", Engine.Printed);
        float stamina = Avatar.Stamina;
        Play.Frames(1);
        Assert.Equal(1, Avatar.Megy);
        Assert.True(Avatar.Stamina > stamina);
    }

    [Fact]
    public void AStuckAvatarStopsAndSanityRecovers()
    {
        Play.Start(1);
        Avatar.Epelme = 50;
        Play.Tap("Block_8_5/Padlo");
        for (int i = 0; i < 45; i++)
        {
            Play.Find("lovecraft2").transform.position = new Vector3(5, 0, 25);
            Play.Frames(1);
        }
        Assert.True(Avatar.Megy_block);
        Play.Frames(5);
        Assert.InRange(Play.Find("lovecraft2").transform.position.x, 5, 5.2f);
        Assert.True(Avatar.Epelme > 51);
    }
}
