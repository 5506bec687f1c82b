// Engine stand-in: Unity's AnimationState, one named clip of an Animation.
namespace UnityEngine
{
    public class AnimationState
    {
        public string name;
        public AnimationClip clip = new AnimationClip();
        public float speed = 1f;

        public WrapMode wrapMode
        {
            get { return clip.wrapMode; }
            set { clip.wrapMode = value; }
        }

        public float length
        {
            get { return clip.length; }
        }
    }
}
