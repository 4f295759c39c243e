/*
 * Registers UpgradedCharacter and lists of it with the game's save system under this definer's
 * base id, so campaign saves can store them.
 */
using System.Collections.Generic;
using TaleWorlds.SaveSystem;

namespace RegimentOfRenown
{
	public class SaveDefiner : SaveableTypeDefiner
	{
		public SaveDefiner() : base(1436500001) { }

		protected override void DefineClassTypes()
		{
			AddClassDefinition(typeof(UpgradedCharacter), 1);
		}

		protected override void DefineContainerDefinitions()
		{
			ConstructContainerDefinition(typeof(List<UpgradedCharacter>));
		}
	}
}
