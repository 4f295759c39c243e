/*
 * Empty marker attribute with no members; AttributeUsage lets it be placed only on fields.
 */
using System;

namespace TaleWorlds.SaveSystem
{
	[AttributeUsage(AttributeTargets.Field)]
	public class ReferenceFieldAttribute : Attribute
	{
	}
}
