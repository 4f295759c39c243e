/*
 * Tags a class declaration with an integer save id given to the constructor.
 */
using System;

namespace TaleWorlds.SaveSystem
{
	[AttributeUsage(AttributeTargets.Class)]
	public class SaveableClassAttribute : Attribute
	{
		public int SaveId { get; set; }

		public SaveableClassAttribute(int saveId)
		{
			SaveId = saveId;
		}
	}
}
