// Engine stand-in: Unity's Random, the members the game calls, from a fixed seed so runs repeat.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random generator = new System.Random(0);

        // A float from 0 to 1, both ends included.
        public static float value
        {
            get { return (float)(generator.Next() / (double)(int.MaxValue - 1)); }
        }

        // min included, max excluded; min when they are equal; swapped when min is above max.
        public static int Range(int min, int max)
        {
            if (min == max) return min;
            if (min > max)
            {
                int t = min;
                min = max;
                max = t;
            }
            return generator.Next(min, max);
        }

        // Both ends included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }
    }
}
