// Stand-in for the campaign's prisoner recruitment rules: conformity gained per hour and needed to
// recruit, and each tier's daily recruitment chance.
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem.ComponentInterfaces
{
    public abstract class PrisonerRecruitmentCalculationModel : GameModel
    {
        public abstract int GetConformityChangePerHour(PartyBase party);

        public abstract int GetConformityNeededToRecruitPrisoner(CharacterObject character);

        public abstract float[] GetDailyRecruitedPrisoners(MobileParty mainParty);
    }
}
