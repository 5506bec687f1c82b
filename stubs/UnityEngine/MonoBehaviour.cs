// Engine stand-in: Unity's MonoBehaviour (coroutines, Invoke), the members the game calls.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineHost.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            object routine = EngineHost.Call(this, methodName, value);
            return EngineHost.StartCoroutine(this, routine as IEnumerator, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            EngineHost.StopCoroutines(this, methodName);
        }

        public void StopAllCoroutines()
        {
            EngineHost.StopCoroutines(this, null);
        }

        public void Invoke(string methodName, float time)
        {
            EngineHost.Invoke(this, methodName, time, -1f);
        }

        public void CancelInvoke(string methodName)
        {
            EngineHost.CancelInvoke(this, methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return EngineHost.IsInvoking(this, methodName);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
