// Engine stand-in: Unity's immediate-mode GUI. Nothing is drawn: each OnGUI pass records its buttons and
// textures (Drawn holds the last frame's), and a button pressed by the start returns true in the next pass.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static List<string> Drawn = new List<string>();
        static List<string> drawing = new List<string>();
        static int buttons;
        static int pressed = -1;

        public static bool Button(Rect position, string text)
        {
            drawing.Add("button " + buttons + " " + Describe(position) + (string.IsNullOrEmpty(text) ? "" : " \"" + text + "\""));
            return buttons++ == pressed;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            drawing.Add("texture " + (image != null ? image.name : "none") + " " + Describe(position));
        }

        // The button numbered so in the next OnGUI pass is pressed.
        public static void Press(int button)
        {
            pressed = button;
        }

        internal static void EndFrame()
        {
            Drawn = drawing;
            drawing = new List<string>();
            buttons = 0;
            pressed = -1;
        }

        static string Describe(Rect r)
        {
            return "at " + r.x + "," + r.y + " size " + r.width + "x" + r.height;
        }
    }
}
