using System;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// A value saved as it is (numbers, text), with no members of its own.
	/// </summary>
	public class BasicTypeDefinition : TypeDefinitionBase
	{
		public BasicTypeDefinition(Type type, int saveId) : base(type, new TypeSaveId(saveId))
		{
		}
	}
}
