// Engine stand-in: Unity's RenderSettings.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static Material skybox;
    }
}
