// Stand-in for the game's random numbers.
using System;

namespace TaleWorlds.Core
{
    public static class MBRandom
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// From 0 up to, not including, 1.
        /// </summary>
        public static float RandomFloat
        {
            get { return (float)Random.NextDouble(); }
        }
    }
}
