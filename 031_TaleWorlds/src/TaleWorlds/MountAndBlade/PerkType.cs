/*
 * Lists five perk kinds, from alternative equipment to custom effects.
 */
namespace TaleWorlds.MountAndBlade
{
	public enum PerkType
	{
		PerkAlternativeEquipment,
		PerkAddTroop,
		PerkDrivenPropertyBonus,
		PerkGeneralBonus,
		PerkCustom
	}
}
