// Engine stand-in: Unity's GUIText.
namespace UnityEngine
{
    public class GUIText : Behaviour
    {
        public string text = "";
        public Material material;
        public Vector2 pixelOffset;
    }
}
