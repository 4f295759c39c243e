using System.Collections.Generic;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// Adds the objects that the target refers to and that are saved with it.
	/// </summary>
	public delegate void CollectObjectsDelegate(object target, List<object> collectedObjects);

	/// <summary>
	/// Reads one saved property of the target.
	/// </summary>
	public delegate object GetPropertyValueDelegate(object target);

	/// <summary>
	/// Reads one saved field of the target.
	/// </summary>
	public delegate object GetFieldValueDelegate(object target);
}
