/*
 * Declares an empty internal sealed attribute type with no data or behavior.
 */
namespace System.Runtime.CompilerServices
{
    internal sealed class IsReadOnlyAttribute : Attribute
    {
    }
}
