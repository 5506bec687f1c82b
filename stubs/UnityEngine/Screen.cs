// Engine stand-in: Unity's Screen, a fixed landscape phone screen: 800x480, or the size that the setting
// GAME_SCREEN gives (WIDTHxHEIGHT).
using System;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width = Size(0, 800);
        public static int height = Size(1, 480);

        static int Size(int part, int otherwise)
        {
            string size = Environment.GetEnvironmentVariable("GAME_SCREEN");
            return string.IsNullOrEmpty(size) ? otherwise : int.Parse(size.Split('x')[part]);
        }
    }
}
