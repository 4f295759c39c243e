// Stand-in for the campaign action that takes a hero prisoner: the hero leaves their party and is
// in the captor's prison roster.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class TakePrisonerAction
    {
        public static void Apply(PartyBase capturerParty, Hero prisonerCharacter)
        {
            prisonerCharacter.PartyBelongedTo?.MemberRoster.AddToCounts(prisonerCharacter.CharacterObject, -1);
            capturerParty.PrisonRoster.AddToCounts(prisonerCharacter.CharacterObject, 1);
        }
    }
}
