// Engine stand-in: Unity's Coroutine, a running routine that another may wait for.
using System.Collections;

namespace UnityEngine
{
    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal bool done;
        internal object waitFor;
        internal float resumeAt;
    }
}
