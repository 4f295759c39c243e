// Stand-in for the game's list helpers.
using System.Collections.Generic;

namespace TaleWorlds.Core
{
    public static class Extensions
    {
        /// <summary>
        /// An element picked at random; the default value for an empty list.
        /// </summary>
        public static T GetRandomElement<T>(this IReadOnlyList<T> list)
        {
            return list.Count == 0 ? default(T) : list[MBRandom.RandomInt(list.Count)];
        }
    }
}
