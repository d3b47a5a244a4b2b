/*
 * Provides a pooled, seedable pseudo-random generator whose whole state is the 32-bit m_seed, so
 * the same seed always reproduces the same sequence. GetRandom advances a linear congruential step
 * and swaps the 16-bit halves of the new state. Rand maps that value into a half-open range.
 */
using System;


namespace Core.Objects
{
    internal class TG_Random
    {
        public uint m_seed = 0;
        private TG_Random() { }
        private static readonly TgObjPool<TG_Random> pool = new TgObjPool<TG_Random>(create);
        private static TG_Random create()
        {
            return new TG_Random();
        }

        public static TG_Random Create(uint seed)
        {
            var random = pool.Create();
            if (null == random)
                return null;

            try
            {
                if (!random.Init(seed))
                {
                    pool.Release(ref random);
                    return null;
                }
                return random;
            }
            catch (Exception)
            {
                pool.Release(ref random);
                throw;
            }
        }

        public static void Release(ref TG_Random radom)
        {
            if (null != radom)
            {
                radom.Destroy();
                pool.Release(ref radom);
            }
        }

        public bool Init(uint seed)
        {
            m_seed = seed;
            return true;
        }

        public void Destroy()
        {
            m_seed = 0;
        }

        public uint GetRandom()
        {
            // uint arithmetic wraps modulo 2^32. Example: seed 0 becomes 2531011 (0x269EC3), and
            // the value returned is 0x9EC30026.
            m_seed = (214013 * m_seed) + 2531011;
            return (m_seed << 16) | (m_seed >> 16);
        }

        public void SetSeed(uint seed)
        {
            m_seed = seed;
        }

        public int Rand(int min, int max)
        {
            // Equal bounds return min before the modulo, which would otherwise divide by zero.
            if (max == min)
                return min;

            // Bounds may be given in either order, and the result lies in [lower, higher), so the
            // higher bound is never returned. Example: Rand(3, 1) yields 1 or 2.
            int lower = Math.Min(min, max);
            max = Math.Max(min, max);
            min = lower;
            uint ret = GetRandom();
            return (int)(ret % (uint)(max - min)) + min;
        }
        public int RandRatio()
        {
            // Returns a value from 0 to 9999.
            return Rand(0, 10000);
        }
    }
}
