// Stand-in for the game's perk helpers.
using TaleWorlds.CampaignSystem;

namespace Helpers
{
    public static class PerkHelper
    {
        /// <summary>
        /// Whether the town's governor has the perk.
        /// </summary>
        public static bool GetPerkValueForTown(PerkObject perk, Town town)
        {
            return town.Governor != null && town.Governor.GetPerkValue(perk);
        }
    }
}
