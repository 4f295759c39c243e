#pragma warning disable 109

using System;

namespace Microsoft.CodeAnalysis
{
    // ReSharper disable once UnusedType.Global
    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}
