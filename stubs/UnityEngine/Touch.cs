// Engine stand-in: Unity's Touch.
namespace UnityEngine
{
    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }
}
