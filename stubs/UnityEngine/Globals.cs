// Stand-in for the Unity engine: time, chance, input, screen, application and log, written from the game's callers.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>The host's frame step times timeScale.</summary>
        public static float deltaTime => Engine.Step * timeScale;
    }

    public static class Random
    {
        internal static System.Random generator = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }

        /// <summary>The maximum is excluded; an empty range gives min.</summary>
        public static int Range(int min, int max)
        {
            return min + generator.Next(max - min);
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        /// <summary>True in the frame in which the host pressed that key.</summary>
        public static bool GetKeyDown(string name)
        {
            return string.Equals(Engine.key, name, StringComparison.OrdinalIgnoreCase);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return GetKeyDown(key.ToString());
        }
    }

    public enum ScreenOrientation
    {
        Landscape
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
        public static ScreenOrientation orientation;
        public static bool fullScreen;
    }

    public static class Application
    {
        /// <summary>At the end of the frame the scene is emptied and the host's builder for that scene runs.</summary>
        public static void LoadLevel(int index)
        {
            Engine.sceneToLoad = index;
        }

        public static void Quit()
        {
            Engine.Quit = true;
        }

        public static void OpenURL(string url)
        {
            Engine.Print("open: " + url);
        }

        public static string persistentDataPath
        {
            get
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "MazeGame");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Print("log: " + message);
        }
    }
}
