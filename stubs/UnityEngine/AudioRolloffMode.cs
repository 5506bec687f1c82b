// Engine stand-in: Unity's AudioRolloffMode, the members the game names.
namespace UnityEngine
{
    public enum AudioRolloffMode
    {
        Linear
    }
}
