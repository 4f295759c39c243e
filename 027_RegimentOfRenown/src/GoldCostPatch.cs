/*
 * Multiplies the game's gold cost for upgrading into a target whose string id contains
 * "placeholder", applied after the game's own calculation.
 */
using HarmonyLib;
using MCM.Abstractions.Settings.Base.Global;
using System;
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;
using TaleWorlds.SaveSystem;

namespace RegimentOfRenown
{
	[HarmonyPatch(typeof(TaleWorlds.CampaignSystem.SandBox.GameComponents.DefaultPartyTroopUpgradeModel), "GetGoldCostForUpgrade")]
	internal class GoldCostPatch
	{
		private static RegimentOfRenownSettings instance = MCM.Abstractions.Settings.Base.Global.GlobalSettings<RegimentOfRenownSettings>.Instance;

		static void Postfix(PartyBase party, CharacterObject characterObject, CharacterObject upgradeTarget, ref int __result)
		{
			if (upgradeTarget.StringId.Contains("placeholder"))
			{
				// The cast truncates toward zero: 3 gold times a 2.5 multiplier is 7.5, stored as
				// 7.
				__result = (int)(__result * instance.RegimentOfRenownGoldMultiplierCost);
			}
		}
	}
}
