/*
 * Gives every test the same start. Start points the save at a new temp file, resets the game's
 * static fields and the time, sound, screen and quit flags, seeds the engine with 1, registers the
 * scenes, loads one and runs a frame. Drawn and Click read the draw calls of the last frame, and
 * Tap and Find use Engine's path lookup.
 */
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>Starts the example's scenes with the game's static state reset, and gives them input.</summary>
static class Play
{
    public static void Start(int scene, int level = 0)
    {
        // A new random file in the temp folder keeps each test's save apart from every other
        // test's.
        SaverXML.file_path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        CAMScript.Level_Index = level;
        Goold.MyGoold = 0;
        CAMScript.halal = false;
        CAMScript.NyKonyvGUI = false;
        CAMScript.LovecraftSzoveg = string.Empty;
        Avatar.Epelme = 100;
        Avatar.Stamina = 100;
        Avatar.Megy = 0;
        Avatar.Fut = false;
        BookV.Konyv_felszedve = false;
        BookV.arnyalakok = null;
        Menu.menuC = false;
        Menu.jatekveg = false;
        Padlo.Target = new Vector3(0, 0, 0);
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Screen.fullScreen = false;
        Engine.Quit = false;
        Engine.Printed.Clear();
        Engine.Seed(1);
        Scenes.Register();
        Engine.Load(scene);
        Engine.Frame();
    }

    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Engine.Frame();
        }
    }

    public static bool Drawn(string text)
    {
        return Engine.Drawn.Any(c => c.Text == text);
    }

    /// <summary>Clicks the centre of the first call drawn last frame with that text or texture name.</summary>
    public static void Click(string text)
    {
        // First throws if nothing drawn in the last frame has that text, so a missing button fails
        // the test here.
        Rect r = Engine.Drawn.First(c => c.Text == text).Rect;
        Engine.Frame(click: new[] { r.x + r.width / 2, r.y + r.height / 2 });
    }

    public static void Tap(string path)
    {
        Engine.Frame(tap: Engine.Find(path));
    }

    public static GameObject Find(string path)
    {
        return Engine.Find(path);
    }
}
