// Stand-in for the engine's quick list queries.
using System;
using System.Collections.Generic;

namespace TaleWorlds.LinQuick
{
    public static class LinQuick
    {
        /// <summary>
        /// The index of the first element that matches, or -1.
        /// </summary>
        public static int FindIndexQ<T>(this IReadOnlyList<T> source, Func<T, bool> predicate)
        {
            for (int i = 0; i < source.Count; i++)
            {
                if (predicate(source[i]))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
