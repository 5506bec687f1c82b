// Engine stand-in: Unity's GUIText (its material is the font's own, never null).
namespace UnityEngine
{
    public class GUIText : Behaviour
    {
        public string text = "";
        public Material material = new Material();
        public Vector2 pixelOffset;
    }
}
