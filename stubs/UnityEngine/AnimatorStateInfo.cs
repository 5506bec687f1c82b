// Engine stand-in: Unity's AnimatorStateInfo.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string fullName;
        public float normalizedTime;

        /// <summary>
        /// Only the full path matches here; Unity also accepts the short state name.
        /// </summary>
        public bool IsName(string name)
        {
            return name == fullName;
        }
    }
}
