/*
 * Computes a skill's learning limit in place of the game's own method, using a Harmony prefix that
 * sets the result and skips the original. When the Learning Limit toggle is off, it uses fixed
 * weights of 10 per attribute point above 1 and 30 per focus point. When the toggle is on, both
 * weights come from the settings. Each term is added to an ExplainedNumber, so a caller that
 * passes an explainer gets the named parts.
 */
using HarmonyLib;
using MCM.Abstractions.Settings.Base.Global;
using System;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.Core;
using TaleWorlds.Localization;

namespace CustomizableLevelingRate
{
    /// <summary>
    /// The Type array selects the overload with exactly these four parameter types.
    /// </summary>
    [HarmonyPatch(
        typeof(DefaultCharacterDevelopmentModel), 
        nameof(DefaultCharacterDevelopmentModel.CalculateLearningLimit), 
        new Type[] { typeof(int), typeof(int), typeof(TextObject), typeof(StatExplainer) })]
    public class CalculateLearningLimitPatch
    {
        public static bool Prefix(
            ref int __result,
            ref DefaultCharacterDevelopmentModel __instance,
            int attributeValue,
            int focusValue,
            TextObject attributeName,
            StatExplainer explainer = null)
        {
            CustomizableLevelingRateSettings settings = MCM.Abstractions.Settings.Base.Global.GlobalSettings<CustomizableLevelingRateSettings>.Instance;

            if (!settings.LearningLimitEnabled)
            {
                ExplainedNumber explainedNumber = new ExplainedNumber(0f, explainer, null);
                // With attribute 3 and focus 2, the two terms are (3-1)*10 = 20 and 2*30 = 60,
                // which gives a limit of 80.
                explainedNumber.Add((float)((attributeValue - 1) * 10), attributeName, null);
                explainedNumber.Add((float)(focusValue * 30), new TextObject("{=MRktqZwu}Skill Focus", null), null);
                // An attribute of 0 with no focus gives -10 here, so the clamp keeps the limit at
                // 0 or above.
                explainedNumber.LimitMin(0f);

                __result = (int)explainedNumber.ResultNumber;
            }
            else
            {
                ExplainedNumber explainedNumber = new ExplainedNumber(0f, explainer, null);
                explainedNumber.Add((float)((attributeValue - 1) * settings.LearningLimitPerAttributePoint), attributeName, null);
                explainedNumber.Add((float)(focusValue * settings.LearningLimitPerFocusPoint), new TextObject("{=MRktqZwu}Skill Focus", null), null);
                explainedNumber.LimitMin(0f);

                __result = (int)explainedNumber.ResultNumber;
            }

            // Returning false makes Harmony skip the original method, so the value set in __result
            // is what callers receive.
            return false;
        }
    }
}
