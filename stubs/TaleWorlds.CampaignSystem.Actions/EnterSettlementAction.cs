// Stand-in for the campaign action that puts a hero in a settlement.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class EnterSettlementAction
    {
        public static void ApplyForCharacterOnly(Hero hero, Settlement settlement)
        {
            hero.CurrentSettlement = settlement;
        }
    }
}
