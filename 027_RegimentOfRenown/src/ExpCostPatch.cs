/*
 * Overrides a troop's upgrade XP cost after the game's getter runs, but only when one of its
 * upgrade targets has a string id containing "placeholder"; other troops keep the game's value.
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
	[HarmonyPatch(typeof(TaleWorlds.CampaignSystem.CharacterObject), "UpgradeXpCost", MethodType.Getter)]
	internal class ExpCostPatch
	{
		private static RegimentOfRenownSettings instance = MCM.Abstractions.Settings.Base.Global.GlobalSettings<RegimentOfRenownSettings>.Instance;

		static void Postfix(CharacterObject __instance, ref int __result)
		{
			if (__instance.UpgradeTargets == null)
			{
				return;
			}
			foreach (CharacterObject upgradeTarget in __instance.UpgradeTargets)
			{
				if (upgradeTarget.StringId.Contains("placeholder"))
				{
					// The first matching target sets the cost alone: with 1000 XP per tier and a
					// tier-4 target, the result is 4000, whatever the game computed.
					__result = (instance.RegimentOfRenownUpgradeXPCostPerTier) * upgradeTarget.Tier;
					break;
				}
			}
		}
	}
}
