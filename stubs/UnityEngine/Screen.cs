// Engine stand-in: Unity's Screen, a fixed landscape phone screen.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
    }
}
