/*
 * Drives the engine from typed commands. After Scenes.Register fills the scene builders and
 * Engine.Load(0) builds the menu, each line gives a command word and an argument. The frames, key,
 * button, click and tap commands run frames with a key, click or touch, while show and objects
 * only print the last frame's drawing and the active objects.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the host's part. Builds scene 0, then runs frames on typed commands, one a line,
/// until the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Must come before Load, because Load indexes Engine.Scenes, which is empty until Register
        // fills it.
        Scenes.Register();
        Engine.Load(0);
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            // Splitting at most once keeps spaces in the argument: "button New game" gives the
            // command "button" and the argument "New game".
            string[] words = line.Trim().Split(' ', 2);
            string arg = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "":
                    break;
                case "frames":
                    for (int i = int.Parse(arg); i > 0 && !Engine.Quit; i--)
                    {
                        Engine.Frame();
                    }
                    break;
                case "key":
                    Engine.Frame(arg);
                    break;
                case "button":
                    // Drawn holds only the previous frame's calls, so the button must have been
                    // drawn then; the first one with exactly this text wins.
                    GuiCall button = Engine.Drawn.FirstOrDefault(c => c.Kind == "button" && c.Text == arg);
                    if (button == null)
                    {
                        Console.WriteLine("no button '" + arg + "' was drawn");
                        break;
                    }
                    // Clicks the centre of the button: a rect at (100, 50) sized 200 by 40 gives
                    // the point (200, 70).
                    Engine.Frame(click: new[] { button.Rect.x + button.Rect.width / 2, button.Rect.y + button.Rect.height / 2 });
                    break;
                case "click":
                    // Expects "x y" with '.' as the decimal point in any locale, e.g. "click 12.5
                    // 40".
                    Engine.Frame(click: arg.Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray());
                    break;
                case "tap":
                    GameObject tapped = Engine.Find(arg);
                    if (tapped == null)
                    {
                        Console.WriteLine("no active object '" + arg + "'");
                        break;
                    }
                    Engine.Frame(tap: tapped);
                    break;
                case "show":
                    foreach (GuiCall c in Engine.Drawn)
                    {
                        Console.WriteLine(c.Kind + " " + c.Rect + " " + c.Text?.Replace("\n", "\\n"));
                    }
                    break;
                case "objects":
                    foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
                    {
                        Console.WriteLine(Path(go.transform) + " " + go.transform.position);
                    }
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
    }

    static string Path(Transform t)
    {
        return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
    }
}
