// Stand-in for what a campaign hands to each SubModule at game start: it records the behaviours
// and models added, and passes game menus and their options on to the game menu manager and
// conversation lines on to the conversation manager.
using System.Collections.Generic;
using TaleWorlds.CampaignSystem.Conversation;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public class CampaignGameStarter : IGameStarter
    {
        private readonly GameMenuManager _gameMenuManager;

        private readonly ConversationManager _conversationManager;

        private readonly List<GameModel> _models = new List<GameModel>();

        public ICollection<CampaignBehaviorBase> CampaignBehaviors { get; } = new List<CampaignBehaviorBase>();

        public IEnumerable<GameModel> Models
        {
            get { return _models; }
        }

        /// <summary>
        /// The text manager and the tutorial flag are ignored here, unlike the game's starter,
        /// which keeps the text manager.
        /// </summary>
        public CampaignGameStarter(GameMenuManager gameMenuManager, ConversationManager conversationManager, GameTextManager gameTextManager, bool isTutorial = false)
        {
            _gameMenuManager = gameMenuManager;
            _conversationManager = conversationManager;
        }

        public void AddBehavior(CampaignBehaviorBase campaignBehavior)
        {
            CampaignBehaviors.Add(campaignBehavior);
        }

        public void AddModel(GameModel gameModel)
        {
            _models.Add(gameModel);
        }

        public void AddGameMenu(string menuId, string menuText, GameMenu.OnInitDelegate initDelegate)
        {
            // The menu text is dropped here, while the game's starter builds the menu with it as
            // its text.
            _gameMenuManager.AddGameMenu(menuId, initDelegate);
        }

        public ConversationSentence AddDialogLine(string id, string inputToken, string outputToken, string text, ConversationSentence.OnConditionDelegate conditionDelegate, ConversationSentence.OnConsequenceDelegate consequenceDelegate, int priority = 100)
        {
            return AddLine(id, inputToken, outputToken, text, false, false, priority, conditionDelegate, consequenceDelegate);
        }

        public ConversationSentence AddPlayerLine(string id, string inputToken, string outputToken, string text, ConversationSentence.OnConditionDelegate conditionDelegate, ConversationSentence.OnConsequenceDelegate consequenceDelegate, int priority = 100)
        {
            return AddLine(id, inputToken, outputToken, text, true, false, priority, conditionDelegate, consequenceDelegate);
        }

        public ConversationSentence AddRepeatablePlayerLine(string id, string inputToken, string outputToken, string text, ConversationSentence.OnConditionDelegate conditionDelegate, ConversationSentence.OnConsequenceDelegate consequenceDelegate, int priority = 100)
        {
            return AddLine(id, inputToken, outputToken, text, true, true, priority, conditionDelegate, consequenceDelegate);
        }

        private ConversationSentence AddLine(string id, string inputToken, string outputToken, string text, bool isPlayer, bool isRepeatable, int priority, ConversationSentence.OnConditionDelegate conditionDelegate, ConversationSentence.OnConsequenceDelegate consequenceDelegate)
        {
            ConversationSentence sentence = new ConversationSentence(id, inputToken, outputToken, new TaleWorlds.Localization.TextObject(text), isPlayer, isRepeatable, priority, conditionDelegate, consequenceDelegate);
            _conversationManager.AddDialogLine(sentence);
            return sentence;
        }

        public void AddGameMenuOption(string menuId, string optionId, string optionText, GameMenuOption.OnConditionDelegate condition, GameMenuOption.OnConsequenceDelegate consequence, bool isLeave = false, int index = -1, bool isRepeatable = false)
        {
            // isLeave is ignored in this stub, while the game passes it on to the option it
            // builds.
            _gameMenuManager.AddGameMenuOption(menuId, new GameMenuOption(optionId, new TaleWorlds.Localization.TextObject(optionText), condition, consequence, isRepeatable), index);
        }
    }
}
