// Engine stand-in: Unity's AnimationClip; a blank clip lasts one second.
namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length = 1f;
        public WrapMode wrapMode;
    }
}
