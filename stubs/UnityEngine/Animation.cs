// Engine stand-in: Unity's legacy Animation. It plays named clips for their length (at their speed)
// and loops those whose wrap mode says so.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        AnimationState current;
        float startedAt;

        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                // An unknown name makes a blank state here, unlike Unity, which gives null.
                if (!states.TryGetValue(name, out s))
                    states[name] = s = new AnimationState { name = name };
                return s;
            }
        }

        public AnimationClip GetClip(string name)
        {
            return this[name].clip;
        }

        public bool Play(string name)
        {
            current = this[name];
            startedAt = Time.time;
            // Always true here, even for a clip never added; Unity returns false then.
            return true;
        }

        public void CrossFade(string name, float fadeLength = 0.3f)
        {
            if (!IsPlaying(name))
                Play(name);
        }

        public void Stop()
        {
            current = null;
        }

        public bool IsPlaying(string name)
        {
            return isPlaying && current.name == name;
        }

        public bool isPlaying
        {
            get
            {
                if (current == null)
                    return false;
                WrapMode w = current.wrapMode;
                if (w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever)
                    return true;
                return (Time.time - startedAt) * Mathf.Abs(current.speed) < current.length;
            }
        }
    }
}
