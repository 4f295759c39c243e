// Stand-in for the sandbox's prisoner recruitment model, with plain figures: one conformity an
// hour, a day's worth per tier to recruit, one recruit a day in each tier up to 6.
using TaleWorlds.CampaignSystem.ComponentInterfaces;

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents
{
    public class DefaultPrisonerRecruitmentCalculationModel : PrisonerRecruitmentCalculationModel
    {
        public override int GetConformityChangePerHour(PartyBase party)
        {
            return 1;
        }

        public override int GetConformityNeededToRecruitPrisoner(CharacterObject character)
        {
            return 24 * (character.Tier + 1);
        }

        public override float[] GetDailyRecruitedPrisoners(MobileParty mainParty)
        {
            return new float[] { 1f, 1f, 1f, 1f, 1f, 1f, 1f };
        }
    }
}
