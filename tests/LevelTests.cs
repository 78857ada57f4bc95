/*
 * Checks that scene 1 builds level 0 from its map. The test covers block places, which wall parts
 * exist, door turns, where the avatar, book and scene marker stand, and the kinds and placement
 * types of a room and a cellar with the room's floor material. It also checks the candidate list,
 * which avoids the avatar's start and the book.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void SceneOneBuildsLevelZeroFromItsMap()
    {
        Play.Start(1);
        Play.Frames(1);

        Assert.Equal(new Vector3(5, 0, 25), Play.Find("Block_1_5").transform.position);
        Assert.NotNull(Play.Find("Block_1_5/Elore"));
        Assert.Null(Play.Find("Block_1_5/Jobra"));
        Assert.Null(Play.Find("Block_2_8/Balra"));
        Assert.Equal(new Vector3(0, 0, 0), Play.Find("NBlock_0_0").transform.position);
        // Assert.Equal with precision 3 compares the angles rounded to three decimals, since the
        // turn comes out of quaternion arithmetic.
        Assert.Equal(0, Play.Find("Ajto_4_5").transform.eulerAngles.y, 3);
        Assert.Equal(90, Play.Find("Ajto_2_6").transform.eulerAngles.y, 3);
        Assert.Equal(new Vector3(5, 0, 25), Play.Find("lovecraft2").transform.position);
        Assert.Equal(new Vector3(45, 0, 25), Play.Find("Konyv").transform.position);
        Assert.Equal(new Vector3(40, 0, 35), Play.Find("jelenet").transform.position);

        Block room = Play.Find("Block_2_8").GetComponent<Block>();
        Assert.Equal(Block_Ter_tipus.Szoba, room.Ter_tipus);
        Assert.Equal(Block_E_Tipusok.Fullos, room.Block_Elhelyezked);
        Assert.Equal("padlo2", Play.Find("Block_2_8/Padlo").GetComponent<Renderer>().material.name);
        Block cellar = Play.Find("Block_5_10").GetComponent<Block>();
        Assert.Equal(Block_Ter_tipus.Pince, cellar.Ter_tipus);
        Assert.Equal(Block_E_Tipusok.Sarok, cellar.Block_Elhelyezked);

        Assert.Contains(new Vector3(10, 0, 40), CAMScript.KBlock_list);
        Assert.All(CAMScript.KBlock_list, p => Assert.True(Vector3.Distance(p, new Vector3(45, 0, 25)) > 10));
        Assert.DoesNotContain(new Vector3(5, 0, 25), CAMScript.KBlock_list);
    }
}
