// Stand-in for the campaign action that moves a hero at once: the hero leaves their party and is in
// the settlement.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class TeleportHeroAction
    {
        public static void ApplyImmediateTeleportToSettlement(Hero heroToBeMoved, Settlement targetSettlement)
        {
            heroToBeMoved.PartyBelongedTo?.MemberRoster.AddToCounts(heroToBeMoved.CharacterObject, -1);
            heroToBeMoved.CurrentSettlement = targetSettlement;
        }
    }
}
