// Stand-in for Unity's Random (engine stand-in maths, not Unity's code).
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random Shared = new System.Random();
        private static readonly object Gate = new object();

        // max is exclusive; equal bounds give min; with max < min the range is (max, min].
        public static int Range(int min, int max)
        {
            lock (Gate)
            {
                if (min < max)
                {
                    return Shared.Next(min, max);
                }
                if (min == max)
                {
                    return min;
                }
                return (int)(max + 1L + Shared.NextInt64((long)min - max));
            }
        }

        // Both ends inclusive.
        public static float Range(float min, float max)
        {
            double t;
            lock (Gate)
            {
                t = Shared.Next(0, (1 << 24) + 1) / (double)(1 << 24);
            }
            return (float)(min + (max - min) * t);
        }
    }
}
