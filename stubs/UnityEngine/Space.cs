// Engine stand-in: Unity's Space, the members the game names.
namespace UnityEngine
{
    public enum Space
    {
        Self = 1
    }
}
