// Stand-in for the campaign action that lets a companion go: the hero stops being the clan's
// companion and leaves their party.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class RemoveCompanionAction
    {
        public static void ApplyByFire(Clan clan, Hero companion)
        {
            if (companion.CompanionOf == clan)
            {
                companion.CompanionOf = null;
            }
            companion.PartyBelongedTo?.MemberRoster.AddToCounts(companion.CharacterObject, -1);
        }
    }
}
