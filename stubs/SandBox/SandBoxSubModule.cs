// Stand-in for the SubModule of the game's own Sandbox module.
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.CampaignBehaviors;
using TaleWorlds.CampaignSystem.CampaignBehaviors.AiBehaviors;
using TaleWorlds.CampaignSystem.GameComponents;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;
using TaleWorlds.Localization;

namespace SandBox
{
    public class SandBoxSubModule : MBSubModuleBase
    {
        /// <summary>
        /// Adds the module's option to the initial screen. The stand-in host starts the chosen
        /// session itself (see the starter), so the option runs no action of its own.
        /// </summary>
        protected internal override void OnSubModuleLoad()
        {
            Module.CurrentModule.AddInitialStateOption(new InitialStateOption("SandBoxNewGame", new TextObject("Sandbox"), 3, null));
        }

        /// <summary>
        /// On a campaign's start, adds the sandbox's campaign behaviours and models.
        /// </summary>
        protected internal override void OnGameStart(Game game, IGameStarter gameStarterObject)
        {
            if (game.GameType is Campaign)
            {
                CampaignGameStarter starter = (CampaignGameStarter)gameStarterObject;
                starter.AddBehavior(new BattleChallengeCampaignBehavior());
                starter.AddBehavior(new ChildManagementCampaignBehavior());
                starter.AddBehavior(new HeroCreationCampaignBehavior());
                starter.AddBehavior(new AiJoinNearbyMapEventBehavior());
                starter.AddBehavior(new PartyUpgraderCampaignBehavior());
                starter.AddBehavior(new RecruitmentCampaignBehavior());
                starter.AddModel(new DefaultVolunteerProductionModel());
                starter.AddModel(new DefaultCharacterFeatsModel());
            }
        }
    }
}
