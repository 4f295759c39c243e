/*
 * Runs before the game's perk check for troop upgrades and blocks upgrades into "placeholder"
 * targets unless the party's leader is in the player's clan.
 */
using HarmonyLib;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.Core;

namespace RegimentOfRenown
{
	[HarmonyPatch(typeof(DefaultPartyTroopUpgradeModel), "DoesPartyHaveRequiredPerksForUpgrade")]
	internal class PlayerOnlyPatch
	{
		private static bool Prefix(PartyBase party, CharacterObject character, CharacterObject upgradeTarget, out PerkObject requiredPerk, ref bool __result)
		{
			// Set required perk to a default perk
			requiredPerk = DefaultPerks.Leadership.VeteransRespect;

			if (upgradeTarget.StringId.Contains("placeholder"))
			{
				if (party.LeaderHero == null || party.LeaderHero.Clan != Hero.MainHero.Clan)
				{
					__result = false;
					// Returning false skips the game's check, so the false result stands.
					return false;
				}
			}

			return true;
		}
	}
}
