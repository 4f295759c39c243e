// Stand-in for the campaign action that makes peace; a pardon also clears the main hero's crime
// rating with the kingdom.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class MakePeaceAction
    {
        public static void ApplyPardonPlayer(Kingdom kingdom)
        {
            kingdom.MainHeroCrimeRating = 0f;
            FactionManager.SetNeutral(Clan.PlayerClan, kingdom);
        }
    }
}
