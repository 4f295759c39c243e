/*
 * Empty marker attribute with no members; AttributeUsage restricts it to class declarations only.
 */
using System;

namespace TaleWorlds.SaveSystem
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ReferenceableClassAttribute : Attribute
	{

	}
}
