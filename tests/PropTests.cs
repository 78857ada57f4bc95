using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks props on every block of level 0. Each prop faces its block's orientation, corners keep
/// the walls matching their orientation, and all four orientations occur. Fojoso blocks and Pince
/// corners stay bare, and Szoba blocks hold only Lada and Polc while the others hold only Hordo and
/// Polc. There must be at least one Csapok and fewer Csapok than Polc objects.
/// </summary>
public class PropTests
{
    [Fact]
    public void PropsArePlacedByCellKindAndCsapokStaysOnlySometimes()
    {
        Play.Start(1);
        Play.Frames(2);
        string[] parts = { "Elore", "Hatra", "Jobra", "Balra", "Padlo" };
        int placed = 0;
        var corners = new System.Collections.Generic.HashSet<Block_Orientacio>();
        foreach (Block block in Engine.Objects.Select(o => o.GetComponent<Block>()).Where(b => b != null))
        {
            GameObject[] props = Engine.Objects.Where(o => o.transform.parent == block.transform && !parts.Contains(o.name)).ToArray();
            placed += props.Length;
            foreach (GameObject prop in props)
            {
                // The prop's y angle, rounded and taken modulo 360, must sit at the orientation's
                // index in 0, 180, 90, 270, so orientation 1 expects 180 degrees.
                Assert.Equal((int)block.orientacio, new[] { 0, 180, 90, 270 }.ToList().IndexOf((int)System.Math.Round(prop.transform.eulerAngles.y) % 360));
            }
            if (block.Block_Elhelyezked == Block_E_Tipusok.Sarok)
            {
                // A corner turns clockwise with its walls: its orientation's wall and the one before it stand.
                bool[] walls = { block.Elore, block.Jobra, block.Hatra, block.Balra };
                // Orientations count Elore, Hatra, Jobra, Balra while the walls array runs
                // clockwise. For example, orientation 2 maps to Jobra at index 1, and (1 + 3) % 4
                // = 0 requires Elore too.
                int turn = new[] { 0, 2, 1, 3 }[(int)block.orientacio];
                Assert.True(walls[turn] && walls[(turn + 3) % 4], block.name);
                corners.Add(block.orientacio);
            }
            string[] names = props.Select(p => p.name).ToArray();
            if (block.Ter_tipus == Block_Ter_tipus.Fojoso || (block.Ter_tipus == Block_Ter_tipus.Pince && block.Block_Elhelyezked == Block_E_Tipusok.Sarok))
            {
                Assert.Empty(names);
            }
            Assert.Subset(block.Ter_tipus == Block_Ter_tipus.Szoba ? new[] { "Lada", "Polc" }.ToHashSet() : new[] { "Hordo", "Polc" }.ToHashSet(), names.ToHashSet());
        }
        Assert.True(placed > 10);
        Assert.Equal(4, corners.Count);
        int shelves = Engine.Objects.Count(o => o.name == "Polc");
        Assert.InRange(Engine.Objects.Count(o => o.name == "Csapok"), 1, shelves - 1);
    }
}
