/*
 * Tags an enum declaration with an integer save id given to the constructor.
 */
using System;

namespace TaleWorlds.SaveSystem
{
	[AttributeUsage(AttributeTargets.Enum)]
	public class SaveableEnumAttribute : Attribute
	{
		public int SaveId { get; set; }

		public SaveableEnumAttribute(int saveId)
		{
			SaveId = saveId;
		}
	}
}
