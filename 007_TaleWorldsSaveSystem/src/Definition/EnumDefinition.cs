using System;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// An enum marked [SaveableEnum].
	/// </summary>
	public class EnumDefinition : TypeDefinitionBase
	{
		public EnumDefinition(Type type, int saveId) : base(type, new TypeSaveId(saveId))
		{
		}
	}
}
