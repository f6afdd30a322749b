using System;

namespace AlvoTia.SafeDevKit.SecuredTypes
{
    public static class RandomGenerator
    {
        /// <summary>
        /// Shared seed source, seeded once from the tick count. Each thread's generator draws its
        /// seed from here.
        /// </summary>
        private static readonly Random seedGenerator = new Random(Environment.TickCount);
        /// <summary>
        /// One generator per thread, because System.Random must not be used from several threads at
        /// once.
        /// </summary>
        [ThreadStatic] private static Random instance;

        private static void SetupInstance()
        {
            int seed;
            // Locked because seedGenerator is shared by every thread that calls SetupInstance.
            lock (seedGenerator)
            {
                seed = seedGenerator.Next();
            }
            instance = new Random(seed);
        }

        public static int NextInt(int min, int max)
        {
            if (instance == null) SetupInstance();
            return instance.Next(min, max);
        }

        public static long NextLong(long min, long max)
        {
            if (instance == null) SetupInstance();
            // The high 32 bits come from the high halves of min and max. The upper bound is
            // exclusive, as in Random.Next.
            long result = instance.Next((int)(min >> 32), (int)(max >> 32));
            result <<= 32;
            int lowMin = (int)min;
            int lowMax = (int)max;
            // If the low half of min is above the low half of max, the low 32 bits are drawn from
            // the whole int range instead.
            if (lowMin > lowMax)
            {
                lowMin = int.MinValue;
                lowMax = int.MaxValue;
            }
            result |= (uint)instance.Next(lowMin, lowMax);
            return result;
        }
    }
}
