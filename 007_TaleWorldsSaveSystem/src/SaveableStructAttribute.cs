/*
 * Tags a struct declaration with an integer save id; the compiler rejects other targets.
 */
using System;

namespace TaleWorlds.SaveSystem
{
	[AttributeUsage(AttributeTargets.Struct)]
	public class SaveableStructAttribute : Attribute
	{
		public int SaveId { get; set; }

		public SaveableStructAttribute(int saveId)
		{
			SaveId = saveId;
		}
	}
}
