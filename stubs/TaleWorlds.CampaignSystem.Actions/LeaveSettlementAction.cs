// Stand-in for the campaign action that takes a hero out of the settlement they are in.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class LeaveSettlementAction
    {
        public static void ApplyForCharacterOnly(Hero hero)
        {
            hero.CurrentSettlement = null;
        }
    }
}
