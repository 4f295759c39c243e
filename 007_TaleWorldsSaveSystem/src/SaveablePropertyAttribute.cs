using System;

namespace TaleWorlds.SaveSystem
{
	/// <summary>
	/// Marks a saved property; the id is local to the declaring type and must stay the same across
	/// versions.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class SaveablePropertyAttribute : Attribute
	{
		public short LocalSaveId { get; set; }

		public SaveablePropertyAttribute(short localSaveId)
		{
			LocalSaveId = localSaveId;
		}
	}
}
