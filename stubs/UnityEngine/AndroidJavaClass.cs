// Engine stand-in: Unity's AndroidJavaClass (a Java class reached through JNI); each call prints a [platform] line and does nothing else.
using System;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Console.WriteLine("[platform] AndroidJavaClass(" + className + ")." + methodName + "(" + string.Join(", ", args ?? new object[0]) + ")");
        }
    }
}
