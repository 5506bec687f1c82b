// Engine stand-in: Unity's immediate-mode GUI; nothing is drawn and no GUI button is ever pressed.
namespace UnityEngine
{
    public static class GUI
    {
        public static bool Button(Rect position, string text)
        {
            return false;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }
}
