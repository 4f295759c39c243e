namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Marks types the compiler embeds in this assembly, so consumers do not treat them as public
    /// API.
    /// </summary>
    internal sealed partial class EmbeddedAttribute : System.Attribute
    {
    }
}
