/*
 * Replaces the game's XP-per-skill-level table setup with a prefix that builds a 1024-entry
 * cumulative table and skips the original. Each step costs 10 more than the one before.
 */
using TaleWorlds.Core;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using HarmonyLib;
using static System.Net.Mime.MediaTypeNames;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;
using TaleWorlds.CampaignSystem;

namespace CustomizableLevelingRate
{
    [HarmonyPatch(typeof(DefaultCharacterDevelopmentModel), "InitializeXpRequiredForSkillLevel")]
    class PatchXpRequiredForSkillLevel
    {
        /// <summary>
        /// Harmony binds the triple-underscore parameter to the private field
        /// _xpRequiredForSkillLevel by reference, so assigning to it replaces the instance's table.
        /// </summary>
        public static bool Prefix(ref int[] ____xpRequiredForSkillLevel)
        {
            var array = new int[1024];

            const int firstStepCost = 500;
            var stepCost = firstStepCost;

            array[0] = stepCost;
            for (int i = 1; i < 1024; i++)
            {
                stepCost += 10;
                // The entries run 500, then 500 + 510 = 1010, then 1010 + 520 = 1530. The last
                // step costs 10730.
                array[i] = array[i - 1] + stepCost;
            }

            ____xpRequiredForSkillLevel = array;

            return false;
        }
    }
}
