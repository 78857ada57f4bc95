// Stand-in for the Unity engine: textures, materials, text, sound and physics parts, written from the game's callers.
using System.IO;
using StbImageSharp;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        /// <summary>Hosting: reads a PNG file; its rows come top first, so they are flipped.</summary>
        public static Texture2D Load(string path)
        {
            ImageResult image = ImageResult.FromMemory(File.ReadAllBytes(path), ColorComponents.RedGreenBlueAlpha);
            Texture2D texture = new Texture2D(image.Width, image.Height) { name = Path.GetFileNameWithoutExtension(path) };
            for (int i = 0; i < image.Width * image.Height; i++)
            {
                int x = i % image.Width;
                int y = image.Height - 1 - i / image.Width;
                byte[] d = image.Data;
                texture.pixels[y * image.Width + x] = new Color(d[i * 4] / 255f, d[i * 4 + 1] / 255f, d[i * 4 + 2] / 255f, d[i * 4 + 3] / 255f);
            }
            return texture;
        }

        /// <summary>(0,0) is the bottom-left pixel; coordinates are clamped at the edges.</summary>
        public Color GetPixel(int x, int y)
        {
            x = System.Math.Clamp(x, 0, width - 1);
            y = System.Math.Clamp(y, 0, height - 1);
            return pixels[y * width + x];
        }
    }

    public class Material : Object
    {
    }

    public class Renderer : Component
    {
        /// <summary>
        /// A plain field: reading it gives the assigned Material itself, unlike Unity, whose getter
        /// returns a per-renderer copy.
        /// </summary>
        public Material material;
        public bool enabled = true;
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }

        public override string ToString() => text;
    }

    public class AudioClip : Object
    {
    }

    /// <summary>Plays nothing: each sound prints the clip's name.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
        /// <summary>
        /// Cleared only by Stop, as no clip ever ends here; in Unity, playback ends when the clip
        /// does.
        /// </summary>
        bool playing;

        public void Play()
        {
            playing = true;
            Engine.Print("sound: " + clip?.name);
        }

        public void Stop()
        {
            if (playing)
            {
                playing = false;
                Engine.Print("sound stopped: " + clip?.name);
            }
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Engine.Print("sound: " + oneShot?.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Rigidbody : Component
    {
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class Collision
    {
        internal Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }
}
