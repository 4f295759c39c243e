using System;

namespace TaleWorlds.SaveSystem
{
	/// <summary>
	/// Marks a saved field; the id is local to the declaring type and must stay the same across
	/// versions.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class SaveableFieldAttribute : Attribute
	{
		public short LocalSaveId { get; set; }

		public SaveableFieldAttribute(short localSaveId)
		{
			LocalSaveId = localSaveId;
		}
	}
}
