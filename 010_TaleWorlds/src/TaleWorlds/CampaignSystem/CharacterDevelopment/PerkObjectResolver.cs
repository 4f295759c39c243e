/*
 * Serves the save system as a perk resolver. It asks for advanced resolving on every object and
 * returns each object unchanged from both resolve paths.
 */
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.SaveSystem;
using TaleWorlds.SaveSystem.Load;

namespace TaleWorlds.CampaignSystem.CharacterDevelopment
{
	#pragma warning disable 1591
	internal class PerkObjectResolver : IObjectResolver
	{
		private readonly ApplicationVersion _currentVersion;

		public PerkObjectResolver()
		{
			// Reads the singleplayer application version from the parameters file once, when the
			// resolver is built.
			_currentVersion = ApplicationVersion.FromParametersFile(ApplicationVersionGameType.Singleplayer);
		}

		bool IObjectResolver.CheckIfRequiresAdvancedResolving(object originalObject)
		{
			return true;
		}

		object IObjectResolver.ResolveObject(object originalObject)
		{
			return originalObject;
		}

		object IObjectResolver.AdvancedResolveObject(object originalObject, MetaData metaData, ObjectLoadData objectLoadData)
		{
			return originalObject;
		}
	}
	#pragma warning restore 1591
}
