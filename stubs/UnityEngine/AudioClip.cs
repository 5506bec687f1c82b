// Engine stand-in: Unity's AudioClip; a blank clip lasts one second.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1f;
    }
}
