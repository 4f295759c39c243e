/*
 * Defines three module types: community, official and optional official.
 */
namespace TaleWorlds.ModuleManager
{
	public enum ModuleType
	{
		Community,
		Official,
		OfficialOptional
	}
}
