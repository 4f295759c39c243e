// Stand-in for the sandbox's recruitment behaviour: each day every notable who can hold recruits
// may gain one in each empty slot, by the volunteer production model's chance for that slot.
using System.Linq;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors
{
    public class RecruitmentCampaignBehavior : CampaignBehaviorBase
    {
        public override void RegisterEvents()
        {
            CampaignEvents.DailyTickEvent.AddNonSerializedListener(this, DailyTick);
        }

        public override void SyncData(IDataStore dataStore)
        {
        }

        private void DailyTick()
        {
            VolunteerProductionModel model = Campaign.Current.Models.VolunteerProductionModel;
            foreach (Hero notable in Hero.AllAliveHeroes.Where(hero => hero.CurrentSettlement != null && model.CanHaveRecruits(hero)).ToList())
            {
                for (int i = 0; i < notable.VolunteerTypes.Length; i++)
                {
                    if (notable.VolunteerTypes[i] == null && MBRandom.RandomFloat < model.GetDailyVolunteerProductionProbability(notable, i, notable.CurrentSettlement))
                    {
                        notable.VolunteerTypes[i] = model.GetBasicVolunteer(notable);
                    }
                }
            }
        }
    }
}
