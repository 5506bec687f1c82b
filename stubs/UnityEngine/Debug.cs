// Engine stand-in: Unity's Debug, the members the game calls; messages go to standard output.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        static void Write(object message)
        {
            Console.Out.WriteLine(message == null ? "Null" : message.ToString());
        }

        public static void Log(object message) { Write(message); }
        public static void LogWarning(object message) { Write(message); }
        public static void LogError(object message) { Write(message); }

        public static void LogException(Exception exception) { Write(exception); }
    }
}
