// Engine stand-in: Unity's WrapMode, the members the game names.
namespace UnityEngine
{
    public enum WrapMode
    {
        Once = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }
}
