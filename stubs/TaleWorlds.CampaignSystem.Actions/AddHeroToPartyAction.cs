// Stand-in for the campaign action that puts a hero in a party, out of any party they were in.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class AddHeroToPartyAction
    {
        public static void Apply(Hero hero, MobileParty newParty, bool showNotification = true)
        {
            hero.PartyBelongedTo?.MemberRoster.AddToCounts(hero.CharacterObject, -1);
            newParty.MemberRoster.AddToCounts(hero.CharacterObject, 1);
        }
    }
}
