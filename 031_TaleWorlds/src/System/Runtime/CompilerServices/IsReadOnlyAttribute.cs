namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Declared locally so readonly struct and in-parameter metadata can be emitted under .NET
    /// Standard 2.0.
    /// </summary>
    internal sealed partial class IsReadOnlyAttribute : Attribute {}
}
