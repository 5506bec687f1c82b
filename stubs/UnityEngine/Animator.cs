// Engine stand-in: Unity's Animator. It runs the states that the scene builder gives it with Map:
// setting a parameter to a mapped value enters that state, which lasts its length.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        class State
        {
            public int parameter;
            public float value;
            public string name;
            public float length;
        }

        readonly List<State> states = new List<State>();
        State current;
        float enteredAt;

        public void Map(string parameter, float value, string state, float length)
        {
            states.Add(new State { parameter = StringToHash(parameter), value = value, name = state, length = length });
        }

        public static int StringToHash(string name)
        {
            int hash = unchecked((int)2166136261);
            foreach (char c in name)
                hash = unchecked((hash ^ c) * 16777619);
            return hash;
        }

        public void SetInteger(int id, int value)
        {
            SetFloat(id, value);
        }

        public void SetFloat(int id, float value)
        {
            // Unity would store the value; here only a mapped value switches state.
            State s = states.Find(x => x.parameter == id && x.value == value);
            if (s != null && s != current)
            {
                current = s;
                enteredAt = Time.time;
            }
        }

        /// <summary>
        /// Ignored here, while Unity scales the layer's blending by the weight.
        /// </summary>
        public void SetLayerWeight(int layer, float weight)
        {
        }

        /// <summary>
        /// Layer ignored here, unlike Unity.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            AnimatorStateInfo info = new AnimatorStateInfo();
            if (current != null)
            {
                info.fullName = "Base Layer." + current.name;
                info.normalizedTime = current.length > 0 ? (Time.time - enteredAt) / current.length : 1f;
            }
            return info;
        }
    }
}
