using System;

namespace TaleWorlds.SaveSystem
{
	/// <summary>
	/// Marks a member that is not saved and is rebuilt after load.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class CachedDataAttribute : Attribute
	{
	}
}
