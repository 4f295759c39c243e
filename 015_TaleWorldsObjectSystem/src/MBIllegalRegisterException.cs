/*
 * Defines an ObjectSystemException subtype with a fixed message reporting a registered object with
 * the same name.
 */
namespace TaleWorlds.ObjectSystem
{
    public class MBIllegalRegisterException : ObjectSystemException
    {
        /// <summary>
        /// The constructor is internal, so only this assembly can construct the exception.
        /// </summary>
        internal MBIllegalRegisterException() : base("A registered Object exists with same name.")
        {

        }
    }
}
