/*
 * Adjusts, after the original method has run, the total skill points a character needs for a
 * level. Once the level nears MaxLevel, the result becomes a near-maximum int. Otherwise the first
 * enabled formula overwrites the result. If no formula is enabled, the game's own value is kept.
 */
using HarmonyLib;
using MCM.Abstractions.Settings.Base.Global;
using System;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;

namespace CustomizableLevelingRate
{
    [HarmonyPatch(typeof(DefaultCharacterDevelopmentModel), nameof(DefaultCharacterDevelopmentModel.SkillsRequiredForLevel))]
    public class SkillsRequiredForLevelPatch
    {
        static void Postfix(int level, ref int __result)
        {

            CustomizableLevelingRateSettings settings = MCM.Abstractions.Settings.Base.Global.GlobalSettings<CustomizableLevelingRateSettings>.Instance;

            // With MaxLevel 63, level 62 gives 62 + 1 >= 63, so reaching it is blocked. The check
            // runs before any formula.
            if (level + 1 >= settings.MaxLevel)
            {
                __result = 2147483646;
                return;
            }

            // Every formula gives 0 at level 1 and grows as a running sum of per-level costs.
            if (settings.LinearTotalLevelEnabled)
            {
                // Base + level * increment
                __result = settings.LinearBase * (level - 1) + settings.LinearIncrement * ((level - 1) * (level - 2) / 2);
            }
            else if (settings.QuadraticTotalLevelEnabled)
            {
                // a * level^2 + b * level + c;
                __result = settings.QuadraticC * (level - 1) + settings.QuadraticB * ((level - 1) * (level - 2) / 2) + settings.QuadraticA * ((level - 1) * level * level / 3);
            }
            else if (settings.ExponentialTotalLevelEnabled)
            {
                // a*b^level
                __result = (int)((settings.ExponentialA * (1 - Math.Pow(settings.ExponentialB, level - 1))) / (1 - settings.ExponentialB));
            }
        }
    }
}
