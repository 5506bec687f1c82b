// Engine stand-in: Unity's Texture.
namespace UnityEngine
{
    public class Texture : Object
    {
        public int width;
        public int height;
    }
}
