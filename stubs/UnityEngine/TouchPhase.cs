// Engine stand-in: Unity's TouchPhase, the members the game names.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Ended
    }
}
