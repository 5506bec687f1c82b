// Engine stand-in: Unity's GUITexture.
namespace UnityEngine
{
    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Color color = Color.gray;
        public Texture texture;
    }
}
