// Engine stand-in: Unity's Input, fed by the start (a key pressed for one frame, a touch that lasts one frame).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly List<Touch> touches = new List<Touch>();

        public static Vector3 mousePosition;

        public static int touchCount
        {
            get { return touches.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static void AddTouch(Touch touch)
        {
            touches.Add(touch);
        }

        public static void PressKey(KeyCode key)
        {
            down.Add(key);
        }

        public static bool GetKey(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetKey(string name)
        {
            foreach (KeyCode key in down)
                if (key.ToString().ToLowerInvariant() == name)
                    return true;
            return false;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static float GetAxisRaw(string axis)
        {
            return 0f;
        }

        public static bool GetMouseButton(int button)
        {
            return false;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return false;
        }

        internal static void EndFrame()
        {
            down.Clear();
            touches.Clear();
        }
    }
}
