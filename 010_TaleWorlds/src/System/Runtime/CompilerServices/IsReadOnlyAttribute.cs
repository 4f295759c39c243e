#pragma warning disable 109

namespace System.Runtime.CompilerServices
{
    // ReSharper disable once UnusedType.Global
    internal sealed class IsReadOnlyAttribute : Attribute
    {
    }
}
