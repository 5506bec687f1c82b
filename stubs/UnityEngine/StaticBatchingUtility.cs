// Engine stand-in: Unity's StaticBatchingUtility; there is nothing to batch without rendering.
namespace UnityEngine
{
    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject staticBatchRoot)
        {
        }
    }
}
