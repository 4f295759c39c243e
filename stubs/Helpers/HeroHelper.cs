// Stand-in for the game's hero helpers.
using TaleWorlds.CampaignSystem;

namespace Helpers
{
    public static class HeroHelper
    {
        /// <summary>
        /// Notes where a hero is (the settlement it is in, or its party's) as where it was last seen.
        /// </summary>
        public static void SetLastSeenLocation(Hero hero, bool willUpdateImmediately)
        {
            hero.CacheLastSeenInformation(hero.CurrentSettlement ?? hero.PartyBelongedTo?.CurrentSettlement, true);
            if (willUpdateImmediately)
            {
                hero.SyncLastSeenInformation();
            }
        }
    }
}
