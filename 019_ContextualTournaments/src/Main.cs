/*
 * Serves as the module entry point: it shows a load message and, in campaign games only, attaches
 * the tournament behaviour.
 */
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Localization;
using TaleWorlds.MountAndBlade;
using TaleWorlds.Library;

namespace ContextualTournaments
{
    public class Main : MBSubModuleBase
    {
        public static string ModuleName = "ContextualTournaments";
        protected override void OnSubModuleLoad()
        {

            InformationManager.DisplayMessage(new InformationMessage("Loaded " + ModuleName, Color.FromUint(0xFF42D472)));
        }

        protected override void OnGameStart(Game game, IGameStarter gameStarter)
        {
            // Other game types get no behaviour, and the cast below runs only inside this campaign
            // check.
            if (game.GameType is Campaign)
            {
                CampaignGameStarter gameInitializer = (CampaignGameStarter)gameStarter;
                gameInitializer.AddBehavior(new ContextualTournamentsBehaviorBase());
            }
        }
    }
}
