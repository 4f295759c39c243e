using System;

namespace Microsoft.CodeAnalysis
{
	/// <summary>
	/// Marks compiler-embedded types.
	/// </summary>
	[Embedded]
	internal sealed partial class EmbeddedAttribute : Attribute
	{
	}
}
