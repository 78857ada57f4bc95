using UnityEngine;
using Xunit;

public class StoryTests
{
    [Fact]
    public void PlayStartsThePrologueWithTheFirstThought()
    {
        Play.Start(0);
        Play.Click("New Game");
        Play.Frames(1);
        Play.Click("Play");
        Play.Frames(1);
        Assert.NotNull(Play.Find("Camera"));
        Assert.NotNull(Play.Find("lovecraft2"));
        Assert.Null(Play.Find("Story"));
        Assert.StartsWith("„It really was a dream.", CAMScript.LovecraftSzoveg);
        Assert.True(Play.Drawn(CAMScript.LovecraftSzoveg));
        Assert.True(Play.Drawn("GoldDagon"));
    }
}
