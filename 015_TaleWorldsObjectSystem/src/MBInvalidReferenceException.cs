/*
 * Defines an ObjectSystemException subtype for an invalid reference structure, with detail text
 * supplied by the caller.
 */
namespace TaleWorlds.ObjectSystem
{
    public class MBInvalidReferenceException : ObjectSystemException
    {
        /// <summary>
        /// The given text follows a fixed prefix; string.Concat treats a null argument as empty,
        /// leaving just the prefix.
        /// </summary>
        internal MBInvalidReferenceException(string exceptionString) : base(string.Concat("Reference structure is not valid. " ,exceptionString))
        {

        }
    }
}
