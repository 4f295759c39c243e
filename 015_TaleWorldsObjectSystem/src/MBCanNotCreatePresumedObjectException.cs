/*
 * Defines an ObjectSystemException subtype whose message is always "Cannot Create Presumed
 * Object".
 */
namespace TaleWorlds.ObjectSystem
{
    public class MBCanNotCreatePresumedObjectException : ObjectSystemException
    {
        /// <summary>
        /// The constructor is internal, so only this assembly can create the exception.
        /// </summary>
        internal MBCanNotCreatePresumedObjectException() : base("Cannot Create Presumed Object")
        {

        }
    }
}
