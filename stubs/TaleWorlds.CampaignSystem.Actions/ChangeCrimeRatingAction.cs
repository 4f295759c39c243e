// Stand-in for the campaign action that changes the main hero's crime rating with a faction.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class ChangeCrimeRatingAction
    {
        public static void Apply(IFaction faction, float deltaCrimeRating, bool showNotification = true)
        {
            faction.MainHeroCrimeRating += deltaCrimeRating;
        }
    }
}
