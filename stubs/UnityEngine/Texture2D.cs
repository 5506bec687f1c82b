// Engine stand-in: Unity's Texture2D; an image is kept as its encoded bytes, nothing is decoded.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        public byte[] data;

        public Texture2D()
        {
        }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public void SetPixel(int x, int y, Color color)
        {
        }

        public void Apply()
        {
        }

        public bool LoadImage(byte[] bytes)
        {
            data = bytes;
            return bytes != null && bytes.Length > 0;
        }
    }
}
