// Stand-in for what a campaign hands to each SubModule at game start: it records the behaviours
// and models added, and passes game menu options on to the game menu manager.
using System.Collections.Generic;
using TaleWorlds.CampaignSystem.Conversation;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public class CampaignGameStarter : IGameStarter
    {
        private readonly GameMenuManager _gameMenuManager;

        private readonly List<GameModel> _models = new List<GameModel>();

        public ICollection<CampaignBehaviorBase> CampaignBehaviors { get; } = new List<CampaignBehaviorBase>();

        public IEnumerable<GameModel> Models
        {
            get { return _models; }
        }

        public CampaignGameStarter(GameMenuManager gameMenuManager, ConversationManager conversationManager, GameTextManager gameTextManager, bool isTutorial = false)
        {
            _gameMenuManager = gameMenuManager;
        }

        public void AddBehavior(CampaignBehaviorBase campaignBehavior)
        {
            CampaignBehaviors.Add(campaignBehavior);
        }

        public void AddModel(GameModel gameModel)
        {
            _models.Add(gameModel);
        }

        public void AddGameMenuOption(string menuId, string optionId, string optionText, GameMenuOption.OnConditionDelegate condition, GameMenuOption.OnConsequenceDelegate consequence, bool isLeave = false, int index = -1, bool isRepeatable = false)
        {
            _gameMenuManager.AddGameMenuOption(menuId, new GameMenuOption(optionId, new TaleWorlds.Localization.TextObject(optionText), condition, consequence, isLeave, isRepeatable), index);
        }
    }
}
