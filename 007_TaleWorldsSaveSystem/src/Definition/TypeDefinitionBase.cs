using System;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// A type the save system knows, under its save id.
	/// </summary>
	public abstract class TypeDefinitionBase
	{
		public Type Type { get; private set; }

		public SaveId SaveId { get; private set; }

		protected TypeDefinitionBase(Type type, SaveId saveId)
		{
			Type = type;
			SaveId = saveId;
		}
	}
}
