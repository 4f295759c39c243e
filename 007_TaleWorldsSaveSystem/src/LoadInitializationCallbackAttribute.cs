using System;

namespace TaleWorlds.SaveSystem
{
	/// <summary>
	/// Marks a method the loader calls on each loaded object, with the save's meta data, before
	/// the objects are used.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class LoadInitializationCallbackAttribute : Attribute
	{
	}
}
