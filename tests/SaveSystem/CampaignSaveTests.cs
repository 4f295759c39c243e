/*
 * Checks that mod campaign behaviours get their data back when a campaign is saved and loaded, and
 * how loading behaves when a save is missing or lacks a behaviour's data. Each test runs inside
 * InNewUserFolder, which points HOME at a new temporary folder for the saves and puts the old
 * value back afterwards. A CampaignSession starts a campaign with the named modules. The tests
 * then advance time with RunHours, save through Campaign.Current.SaveGame, end the game, load
 * through session.Module.LoadCampaign, and read the loaded behaviours and game objects.
 */
using System;
using System.IO;
using System.Linq;
using MCM.Abstractions.Settings.Base.Global;
using RecruitablePrisonersMods.RecruitMods.Models;
using RegimentOfRenown;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.Core;
using TaleWorlds.SaveSystem;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.SaveSystem
{
    public class CampaignSaveTests
    {
        /// <summary>
        /// Runs the action with a new, empty user folder, where the saves go.
        /// </summary>
        private static void InNewUserFolder(Action action)
        {
            // Kept so the finally block can restore it; if HOME was unset this is null, and
            // setting null removes the variable again.
            string home = Environment.GetEnvironmentVariable("HOME");
            // Each call makes a new temp directory, so saves from other tests or earlier runs
            // can't be found.
            Environment.SetEnvironmentVariable("HOME", Directory.CreateTempSubdirectory().FullName);
            try
            {
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
            }
        }

        [Fact]
        public void ACampaignSavedAndLoadedKeepsTheModsBehaviourData()
        {
            InNewUserFolder(() =>
            {
                // The settings instance and the static alreadyCreated collection outlive a
                // session, so both are reset before the campaign starts to keep this test
                // independent of earlier ones.
                GlobalSettings<RegimentOfRenownSettings>.Instance.RegimentOfRenownCreateCost = 100;
                RegimentOfRenownBehavior.alreadyCreated.Clear();
                using CampaignSession session = new CampaignSession("GetYourHouseInOrder", "RecruitablePrisonersMods", "RegimentOfRenown");
                MobileParty.MainParty.CurrentSettlement = CampaignSession.Settlement("town_easthaven");
                GameMenu.ActivateGameMenu("town_keep");
                RegimentOfRenownTests.CreateRegiment(session, "Knight", "Polearm");
                // The first tick funds building and appoints governors; the days tally the chief.
                session.RunHours(2 * 24);
                // 026 adds its behaviour three times: the one the campaign finds keeps its own tally.
                Campaign.Current.GetCampaignBehavior<SoonRecruitPrisonersCampaignBehavior>().SetRecruitableNumber(CampaignSession.Get<CharacterObject>("looter"), 5);

                Assert.Equal(SaveResult.Success, Campaign.Current.SaveGame("campaign"));
                session.Module.EndGame();
                Campaign campaign = session.Module.LoadCampaign("campaign");

                // The world is new; the behaviours have their saved data.
                Assert.Equal(Campaign.GameLoadingType.SavedCampaign, campaign.CampaignGameLoadingType);
                SoonRecruitPrisonersCampaignBehavior prisoners = campaign.GetCampaignBehavior<SoonRecruitPrisonersCampaignBehavior>();
                // The 5 was set by hand just before saving and not earned by play, so reading it
                // back shows the tally came from the save.
                Assert.Equal(5, prisoners.GetRecruitableNumber(CampaignSession.Get<CharacterObject>("looter")));
                Assert.Equal(1, prisoners.GetRecruitableNumber(CampaignSession.Get<CharacterObject>("bandit_chief")));
                CharacterObject knight = CampaignSession.Get<CharacterObject>("knight");
                CharacterObject regiment = CampaignSession.Get<CharacterObject>("vlandia_placeholder_0");
                Assert.Equal(new[] { regiment }, knight.UpgradeTargets);
                Assert.Equal("Arin's Knight", regiment.Name.ToString());
                // The cast truncates: 1.33 * 120 is 159.6, so the expected skill is 159.
                Assert.Equal((int)(1.33 * 120), regiment.GetSkillValue(DefaultSkills.Polearm));
                Assert.All(regiment.AllEquipments.Where(set => !set.IsCivilian), set => Assert.Equal(knight.Equipment[EquipmentIndex.Horse].Item, set[EquipmentIndex.Horse].Item));
                // 017's setup is marked done: the new world's first tick funds nothing, appoints no one.
                session.RunHours(1);
                // Both checks read the loaded world after that one hour; had the setup run again,
                // the gold and the governor slot would show it.
                Assert.Equal(30000, Hero.MainHero.Gold);
                Assert.Null(CampaignSession.Settlement("town_easthaven").Town.Governor);
            });
        }

        [Fact]
        public void AMissingSaveLoadsAsNullAndAValueNotSavedIsLeftAsItIs()
        {
            InNewUserFolder(() =>
            {
                // The first session, with only the base module, writes the house save and is
                // disposed before the second session starts.
                using (CampaignSession first = new CampaignSession("GetYourHouseInOrder"))
                {
                    Campaign.Current.SaveGame("house");
                }
                using CampaignSession session = new CampaignSession("GetYourHouseInOrder", "RecruitablePrisonersMods");
                // The game is ended before loading, so Game.Current is null and the check below
                // can show that the failed load started no game.
                session.Module.EndGame();

                // An unknown save name gives null instead of throwing.
                Assert.Null(session.Module.LoadCampaign("none"));
                Assert.Null(Game.Current);

                session.Module.LoadCampaign("house");
                session.RunHours(24);

                // The save holds no tally: the behaviour keeps its own, empty one and counts on.
                Assert.Equal(1, Campaign.Current.GetCampaignBehavior<SoonRecruitPrisonersCampaignBehavior>().GetRecruitableNumber(CampaignSession.Get<CharacterObject>("looter")));
            });
        }
    }
}
