#pragma warning disable 1591

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Marks readonly structs for the compiler.
    /// </summary>
    [AttributeUsage(AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed partial class IsReadOnlyAttribute : Attribute
    { }
}
