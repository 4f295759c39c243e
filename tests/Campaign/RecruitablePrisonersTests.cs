/*
 * Checks RecruitablePrisonersMods. It installs a prisoner recruitment model, a behaviour that
 * tallies how many prisoners of each troop can be recruited, and per-tier daily chances read from
 * a JSON file. The model test reads values straight from the model. The tally test ticks days and
 * shrinks the prison roster. The config test builds the model on a temporary file, outside any
 * session.
 */
using System.IO;
using System.Linq;
using RecruitablePrisonersMods.RecruitMods;
using RecruitablePrisonersMods.RecruitMods.Models;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using Xunit;

namespace Tests.CampaignSystem
{
    public class RecruitablePrisonersTests
    {
        [Fact]
        public void ModelGivesConformityByTierAndTheShippedDailyChances()
        {
            using CampaignSession session = new CampaignSession("RecruitablePrisonersMods");
            PrisonerRecruitmentCalculationModel model = Campaign.Current.Models.PrisonerRecruitmentCalculationModel;

            Assert.IsType<RecruitFactory>(model);
            Assert.Equal(1, model.GetConformityChangePerHour(PartyBase.MainParty));
            // The conformity needed for tiers 0, 2 and 6 is 6, 30 and 78. Tier 9 also gives 78, so
            // tiers above 6 share the top value.
            Assert.Equal(new[] { 6, 30, 78, 78 }, new[] { 0, 2, 6, 9 }.Select(tier => model.GetConformityNeededToRecruitPrisoner(new CharacterObject("troop") { Tier = tier })));
            // There are seven daily chances, one per tier from 0 to 6.
            Assert.Equal(new[] { 1f, 1f, 0.5f, 0.5f, 0.25f, 0.25f, 0.1f }, model.GetDailyRecruitedPrisoners(MobileParty.MainParty));
            Assert.Contains("RecruitablePrisoners by Kestrel loaded!!!", session.Output);
        }

        [Fact]
        public void DailyTallyOfRecruitablePrisonersIsBoundedByTheRoster()
        {
            using CampaignSession session = new CampaignSession("RecruitablePrisonersMods");
            SoonRecruitPrisonersCampaignBehavior behavior = Assert.Single(Campaign.Current.CampaignBehaviorManager.Behaviors.OfType<SoonRecruitPrisonersCampaignBehavior>());
            CharacterObject looter = CampaignSession.Get<CharacterObject>("looter");
            CharacterObject chief = CampaignSession.Get<CharacterObject>("bandit_chief");

            // Over 3 days, the chance of 1 gives 3 looters. The chief is capped at 1 because the
            // roster holds only one.
            session.RunHours(3 * 24);
            // Tiers 0 and 1 recruit one a day each for sure; the chief is one man.
            Assert.Equal(3, behavior.GetRecruitableNumber(looter));
            Assert.Equal(1, behavior.GetRecruitableNumber(chief));

            // After 5 looters are removed, the tally drops to the 1 left in the roster. Another
            // day does not push it past that.
            MobileParty.MainParty.PrisonRoster.AddToCounts(looter, -5);
            MobileParty.MainParty.PrisonRoster.AddToCounts(chief, -1);
            Assert.Equal(1, behavior.GetRecruitableNumber(looter));
            session.RunHours(24);
            Assert.Equal(1, behavior.GetRecruitableNumber(looter));
            Assert.Equal(0, behavior.GetRecruitableNumber(chief));
            // The main hero is not in the prison roster, so the tally is 0.
            Assert.Equal(0, behavior.GetRecruitableNumber(Hero.MainHero.CharacterObject));
        }

        [Fact]
        public void ConfigWithTwoTiersIsReadFromItsFileInTierOrder()
        {
            string path = Path.GetTempFileName();
            // The entries are written out of tier order. The result comes back ordered by Tier,
            // giving 2 for tier 0 and 0.5 for tier 1.
            File.WriteAllText(path, "[{\"Tier\":1,\"RecrutedPerDay\":0.5},{\"Tier\":0,\"RecrutedPerDay\":2}]");

            float[] chances = new RecruitFactory(path).GetDailyRecruitedPrisoners(null);

            Assert.Equal(new[] { 2f, 0.5f }, chances);
        }
    }
}
