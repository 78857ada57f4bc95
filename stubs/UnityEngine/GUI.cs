// Stand-in for the Unity engine: the IMGUI calls, recorded instead of drawn, written from the game's callers.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor
    {
        MiddleLeft,
        MiddleCenter
    }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
    }

    public class GUISkin
    {
        public GUIStyle box = new GUIStyle();
        public GUIStyle button = new GUIStyle();
        public GUIStyle label = new GUIStyle();
    }

    /// <summary>One drawing call of a frame: its kind, rectangle, and text or texture name.</summary>
    public record GuiCall(string Kind, Rect Rect, string Text);

    public static class GUI
    {
        internal static List<GuiCall> calls = new List<GuiCall>();
        internal static float[] click;

        public static void Label(Rect position, string text, GUIStyle style) => calls.Add(new GuiCall("label", position, text));

        public static void Box(Rect position, string text, GUIStyle style) => calls.Add(new GuiCall("box", position, text));

        public static void DrawTexture(Rect position, Texture image) => calls.Add(new GuiCall("texture", position, image?.name));

        public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name, style);

        /// <summary>True when the host's click of this frame lies inside; the first button hit takes the click.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            calls.Add(new GuiCall("button", position, text));
            if (click != null && position.Contains(click[0], click[1]))
            {
                click = null;
                return true;
            }
            return false;
        }
    }
}
