// Stand-in for the game's random numbers.
using System;

namespace TaleWorlds.Core
{
    public static class MBRandom
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// In [0, 1).
        /// </summary>
        public static float RandomFloat
        {
            get { return Random.NextSingle(); }
        }

        /// <summary>
        /// In [0, maxValue); 0 when maxValue is 0.
        /// </summary>
        public static int RandomInt(int maxValue)
        {
            return Random.Next(maxValue);
        }
    }
}
