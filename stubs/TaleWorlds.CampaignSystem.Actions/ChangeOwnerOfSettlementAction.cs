// Stand-in for the campaign action that gives a settlement to a hero's clan.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class ChangeOwnerOfSettlementAction
    {
        public static void ApplyByLeaveFaction(Hero newOwner, Settlement settlement)
        {
            settlement.OwnerClan = newOwner.Clan;
        }
    }
}
