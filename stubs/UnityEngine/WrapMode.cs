// Engine stand-in: Unity's WrapMode, the members the game names.
namespace UnityEngine
{
    public enum WrapMode
    {
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }
}
