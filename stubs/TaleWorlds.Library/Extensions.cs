// Stand-in for the library's helpers on plain values.
namespace TaleWorlds.Library
{
    public static class Extensions
    {
        /// <summary>
        /// The number in hexadecimal digits, e.g. "FF2222FF".
        /// </summary>
        public static string ToHexadecimalString(this uint number)
        {
            return number.ToString("X");
        }
    }
}
