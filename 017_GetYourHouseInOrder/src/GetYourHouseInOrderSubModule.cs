/*
 * Adds the governor and building-reserve behavior whenever a campaign game starts; other game
 * types get nothing added.
 */
using TaleWorlds.Core;
using TaleWorlds.CampaignSystem;
using TaleWorlds.MountAndBlade;

namespace GetYourHouseInOrder
{
    public class GetYourHouseInOrderSubModule : MBSubModuleBase
    {
        protected override void OnGameStart(Game game, IGameStarter gameStarterObject)
        {
            if (game.GameType is Campaign)
            {
                ((CampaignGameStarter)gameStarterObject).AddBehavior(new GetYourHouseInOrderBehavior());
            }
        }
    }
}
