// Engine stand-in: Unity's Random, the members the game calls, repeatable through seed.
namespace UnityEngine
{
    public static class Random
    {
        static int currentSeed;
        static System.Random generator = new System.Random(0);

        // Setting the seed restarts the sequence; the default seed is 0.
        public static int seed
        {
            get { return currentSeed; }
            set
            {
                currentSeed = value;
                generator = new System.Random(value);
            }
        }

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
