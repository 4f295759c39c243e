// Stand-in for the game's collection helpers and the names of formation classes.
using System.Collections.Generic;

namespace TaleWorlds.Core
{
    public static class Extensions
    {
        /// <summary>
        /// An element at a random index (of a list or an array); the default value for an empty one.
        /// </summary>
        public static T GetRandomElement<T>(this IReadOnlyList<T> list)
        {
            return list.Count == 0 ? default(T) : list[MBRandom.RandomInt(list.Count)];
        }

        public static string GetName(this FormationClass formationClass)
        {
            return formationClass.ToString();
        }
    }
}
