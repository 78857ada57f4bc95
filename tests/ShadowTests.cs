/*
 * Checks a shadow released by the book. At 20 units from the avatar it is silent, and at 6 units
 * its volume is between 0.4 and 0.5. The volume rises as the shadow closes to within 5 units, and
 * after 40 more frames sanity is below 98.
 */
using UnityEngine;
using Xunit;

public class ShadowTests
{
    [Fact]
    public void AShadowDriftsToTheAvatarSoundingLouderAndDrainsSanity()
    {
        Play.Start(1);
        Play.Tap("Konyv");
        GameObject shadow = BookV.arnyalakok[0];
        Vector3 avatar = Play.Find("lovecraft2").transform.position;
        shadow.transform.position = avatar + new Vector3(0, 0, 20);
        Play.Frames(2);
        Assert.Equal(0, shadow.GetComponent<AudioSource>().volume);

        shadow.transform.position = avatar + new Vector3(6, 0, 0);
        Play.Frames(2);
        float volume = shadow.GetComponent<AudioSource>().volume;
        Assert.InRange(volume, 0.4f, 0.5f);
        Play.Frames(10);
        Assert.True(shadow.GetComponent<AudioSource>().volume > volume);
        Assert.True(Vector3.Distance(avatar, shadow.transform.position) < 5);

        Play.Frames(40);
        Assert.True(Avatar.Epelme < 98);
    }
}
