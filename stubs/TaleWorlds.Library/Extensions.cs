// Stand-in for the library's extension methods on collections.
using System.Collections.Generic;
using System.Linq;

namespace TaleWorlds.Library
{
    public static class Extensions
    {
        public static bool IsEmpty<T>(this IEnumerable<T> enumerable)
        {
            return !enumerable.Any();
        }
    }
}
