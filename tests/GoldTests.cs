/*
 * Checks that tapping the first active coin after two frames adds one gold, destroys the coin,
 * plays the gold sound and draws the count, and that key g adds one more.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GoldTests
{
    [Fact]
    public void ClickingACoinAddsGoldAndKeyGAddsOne()
    {
        Play.Start(1);
        Play.Frames(2);
        GameObject coin = Engine.Objects.First(o => o.name == "Arany" && o.activeInHierarchy);
        Engine.Frame(tap: coin);
        Play.Frames(1);
        Assert.Equal(1, Goold.MyGoold);
        Assert.DoesNotContain(coin, Engine.Objects);
        Assert.Contains("sound: gold", Engine.Printed);
        Assert.True(Play.Drawn("1"));
        Engine.Frame("g");
        Assert.Equal(2, Goold.MyGoold);
    }
}
