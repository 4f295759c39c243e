/*
 * Computes a skill's learning rate in place of the game's own method, using a Harmony prefix. The
 * calculation starts an ExplainedNumber at 1 and adds factors for the attribute and the focus. In
 * customized mode it also adds a factor for character level, and it uses setting weights in place
 * of the fixed 0.4 and 1.0. In both modes the learning limit is fetched through the instance, and
 * any skill points above it add a growing negative factor. The result is clamped at 0, and the
 * original is skipped.
 */
using HarmonyLib;
using System;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.Core;
using TaleWorlds.Localization;
using TaleWorlds.MountAndBlade;

namespace CustomizableLevelingRate
{
    [HarmonyPatch(
        typeof(DefaultCharacterDevelopmentModel),
        nameof(DefaultCharacterDevelopmentModel.CalculateLearningRate),
        new Type[] { typeof(int), typeof(int), typeof(int), typeof(int), typeof(TextObject), typeof(StatExplainer) })]
    public class CalculateLearningRatePatch
    {
        public static bool Prefix(
            ref float __result,
            ref DefaultCharacterDevelopmentModel __instance,
            int attributeValue,
            int focusValue,
            int skillValue,
            int characterLevel,
            TextObject attributeName,
            StatExplainer explainer = null)
        {
            CustomizableLevelingRateSettings settings = MCM.Abstractions.Settings.Base.Global.GlobalSettings<CustomizableLevelingRateSettings>.Instance;

            if (!settings.LearningRateEnabled)
            {
                // On vanilla
                ExplainedNumber ex = new ExplainedNumber(1f, explainer, null);
                ex.AddFactor(0.4f * (float)attributeValue, attributeName);
                ex.AddFactor((float)focusValue * 1f, new TextObject("Skill Focus", null));
                // This call runs through CalculateLearningLimitPatch, so the limit follows the
                // Learning Limit settings. The null explainer keeps the limit's own parts out of
                // this explanation.
                int learningLimit = __instance.CalculateLearningLimit(attributeValue, focusValue, null, null);
                if (skillValue > learningLimit)
                {
                    int pointsOverLimit = skillValue - learningLimit;
                    // If the limit is 80 and the skill is 85, then 5 points are over the limit and
                    // the factor is -1 - 0.5 = -1.5.
                    ex.AddFactor((float)(-1.0 - 0.1 * (double)pointsOverLimit), new TextObject("Learning Limit Exceeded", null));
                }
                ex.LimitMin(0f);

                __result = ex.ResultNumber;
            }
            else
            {
                // On customized moded
                ExplainedNumber ex = new ExplainedNumber(1f, explainer, null);
                // attribute value
                ex.AddFactor(settings.LearningRatePerAttributePoint * (float)attributeValue, attributeName);
                // focus value
                ex.AddFactor((float)focusValue * settings.LearningRatePerFocusPoint, new TextObject("Skill Focus", null));

                // With the default 0.1 per level, a level 20 character gets a factor of 2.0. The
                // vanilla branch has no level term.
                ex.AddFactor((float)characterLevel * settings.LearningRatePerLevel, new TextObject("Character Level", null));
                int learningLimit = __instance.CalculateLearningLimit(attributeValue, focusValue, null, null);
                if (skillValue > learningLimit)
                {
                    int pointsOverLimit = skillValue - learningLimit;
                    ex.AddFactor((float)(-1.0 - 0.1 * (double)pointsOverLimit), new TextObject("Learning Limit Exceeded", null));
                }
                ex.LimitMin(0f);

                __result = ex.ResultNumber;
            }

            // Returning false skips the original method, so only the rate computed here is
            // returned.
            return false;
        }
    }
}
