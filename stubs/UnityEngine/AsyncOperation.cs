// Engine stand-in: Unity's AsyncOperation for LoadLevelAsync: progress grows frame by frame and stops at 0.9 until allowSceneActivation.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal int level;
        public float progress;
        public bool isDone;
        public bool allowSceneActivation = true;
    }
}
