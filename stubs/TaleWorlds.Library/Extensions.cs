// Stand-in for the library's extension methods on collections and plain values.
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

        /// <summary>
        /// The number in hexadecimal digits, e.g. "FF2222FF".
        /// </summary>
        public static string ToHexadecimalString(this uint number)
        {
            return number.ToString("X");
        }
    }
}
