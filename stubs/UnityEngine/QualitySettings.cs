// Engine stand-in: Unity's QualitySettings, at a fixed middle level.
namespace UnityEngine
{
    public static class QualitySettings
    {
        public static int GetQualityLevel()
        {
            return 2;
        }
    }
}
