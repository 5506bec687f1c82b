// Engine stand-in: Unity's SendMessageOptions, the members the game names.
namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }
}
