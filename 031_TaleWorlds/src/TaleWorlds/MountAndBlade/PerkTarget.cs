/*
 * Names who a perk affects: the player, their troops, or both.
 */
namespace TaleWorlds.MountAndBlade
{
	public enum PerkTarget
	{
		PlayerOnly,
		TroopsOnly,
		PlayerAndTroops
	}
}
