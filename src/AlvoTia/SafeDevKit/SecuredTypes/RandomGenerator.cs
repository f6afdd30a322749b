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
            // Two 32-bit draws make a 64-bit number, which is taken modulo the width of the range
            // and added to min. The upper bound is exclusive, as in Random.Next.
            long result = instance.Next(int.MinValue, int.MaxValue);
            result <<= 32;
            result |= (uint)instance.Next(int.MinValue, int.MaxValue);
            ulong range = (ulong)(max - min);
            return range == 0 ? min : min + (long)((ulong)result % range);
        }
    }
}
