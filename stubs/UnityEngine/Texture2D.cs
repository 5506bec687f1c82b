// Engine stand-in: Unity's Texture2D; an image is kept as its encoded bytes, only a PNG's size is read
// from its header; pixels are kept only where a resize made them.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        public byte[] data;
        internal Color[] pixels;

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
            if (bytes != null && bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                width = bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19];
                height = bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23];
            }
            return bytes != null && bytes.Length > 0;
        }
    }
}
