/*
 * Registers the mod with the game. It shows a green load message at the main menu. For campaign
 * games it installs a config-driven prisoner recruitment model and a behavior that makes non-hero
 * prisoners recruitable over daily ticks.
 */
using System.Linq;
using RecruitablePrisonersMods.RecruitMods;
using RecruitablePrisonersMods.RecruitMods.Models;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;

namespace RecruitablePrisonersMods;

public class Main : MBSubModuleBase
{
    protected override void OnBeforeInitialModuleScreenSetAsRoot()
    {
        InformationManager.DisplayMessage(new InformationMessage
            ("RecruitablePrisoners by Kestrel loaded!!!", Color.ConvertStringToColor("#42FF00FF")));
    }

    

    protected override void OnGameStart(Game game, IGameStarter gameStarterObject)
    {
        // Only campaign games get the model and the behavior.
        if (game.GameType is Campaign current)
        {
            // This is for replacing PrisonerRecruitmentCalculationModel, why in this way? Explained in method
            gameStarterObject.AddModel(new RecruitFactory());
            
            var campaignGameStarter =
                gameStarterObject as CampaignGameStarter;
            
            // This is for groundwork
            campaignGameStarter.AddBehavior(new SoonRecruitPrisonersCampaignBehavior());
        }
    }
    
    public override void OnCampaignStart(Game game, object starterObject)
    {
        // If OnGameStart already added the behavior, the OfType check skips a second instance. A
        // second instance would register another daily-tick listener and double the recruitment
        // rolls.
        if (starterObject is CampaignGameStarter campaignGameStarter &&
            !campaignGameStarter.CampaignBehaviors.OfType<SoonRecruitPrisonersCampaignBehavior>().Any())
        {
            campaignGameStarter.AddBehavior(new SoonRecruitPrisonersCampaignBehavior());
        }
    }
}
