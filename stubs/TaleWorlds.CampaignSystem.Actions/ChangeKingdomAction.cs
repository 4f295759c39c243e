// Stand-in for the campaign action that takes a clan out of its kingdom, in peace or in rebellion
// (then at war with it).
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class ChangeKingdomAction
    {
        public static void ApplyByLeaveKingdom(Clan clan, bool showNotification = true)
        {
            clan.Kingdom = null;
        }

        public static void ApplyByLeaveWithRebellionAgainstKingdom(Clan clan, bool showNotification = true)
        {
            Kingdom oldKingdom = clan.Kingdom;
            clan.Kingdom = null;
            if (oldKingdom != null)
            {
                FactionManager.DeclareWar(clan, oldKingdom);
            }
        }
    }
}
