// Engine stand-in: Unity's CollisionFlags.
namespace UnityEngine
{
    public enum CollisionFlags
    {
        None = 0
    }
}
