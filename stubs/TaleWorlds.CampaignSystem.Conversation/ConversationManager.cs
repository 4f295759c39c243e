// Stand-in for the campaign's conversation manager: the lines (from the conversation data and the
// behaviours), the conversation being held, who is talked to, and the lines said in turn. The one
// talked to says the first line of the current state whose condition passes (highest priority
// first); the player picks one of the player lines whose condition passes; "close_window" ends it.
// Each line said is printed as a plain line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.Core;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem.Conversation
{
    public class ConversationManager
    {
        private readonly List<ConversationSentence> _sentences = new List<ConversationSentence>();

        private readonly List<KeyValuePair<ConversationSentence, object>> _curOptions = new List<KeyValuePair<ConversationSentence, object>>();

        private readonly HashSet<Hero> _metHeroes = new HashSet<Hero>();

        public CharacterObject OneToOneConversationCharacter { get; private set; }

        public Hero OneToOneConversationHero
        {
            get { return OneToOneConversationCharacter?.HeroObject; }
        }

        public MobileParty ConversationParty { get; private set; }

        /// <summary>
        /// The agent talked to in a mission; a conversation on the map has none.
        /// </summary>
        public IAgent OneToOneConversationAgent { get; }

        public bool IsConversationInProgress { get; private set; }

        /// <summary>
        /// The state the conversation is in: the output of the last line said.
        /// </summary>
        public string CurrentToken { get; private set; }

        /// <summary>
        /// The player lines shown, with the object each repeated line stands for.
        /// </summary>
        public IReadOnlyList<KeyValuePair<ConversationSentence, object>> CurOptions
        {
            get { return _curOptions; }
        }

        public IReadOnlyList<ConversationSentence> Sentences
        {
            get { return _sentences; }
        }

        public void AddDialogLine(ConversationSentence sentence)
        {
            _sentences.Add(sentence);
        }

        /// <summary>
        /// Reads the lines of a conversation data file; each names its condition and consequence by
        /// the name of a static method of the callbacks' type.
        /// </summary>
        public void LoadConversations(Type typeOfConversationCallbacks, string xmlPath)
        {
            XmlDocument document = new XmlDocument();
            document.Load(xmlPath);
            foreach (XmlNode node in document.SelectNodes("Conversations/Line"))
            {
                AddDialogLine(new ConversationSentence(node.Attributes["id"].Value, node.Attributes["input"].Value, node.Attributes["output"].Value, new TextObject(node.Attributes["text"].Value), node.Attributes["is_player"]?.Value == "true", node.Attributes["is_repeatable"]?.Value == "true", XmlHelper.ReadInt(node, "priority"),
                    GameMenu.Callback<ConversationSentence.OnConditionDelegate>(typeOfConversationCallbacks, node.Attributes["on_condition"]?.Value),
                    GameMenu.Callback<ConversationSentence.OnConsequenceDelegate>(typeOfConversationCallbacks, node.Attributes["on_consequence"]?.Value)));
            }
        }

        /// <summary>
        /// Opens a conversation with the partner: it begins in the "start" state. The first one
        /// with a hero in the campaign raises PlayerMetCharacter.
        /// </summary>
        public void OpenMapConversation(ConversationCharacterData player, ConversationCharacterData conversationPartner)
        {
            OneToOneConversationCharacter = conversationPartner.Character;
            ConversationParty = conversationPartner.Party?.MobileParty;
            IsConversationInProgress = true;
            Console.WriteLine("Conversation with " + conversationPartner.Character.Name);
            if (OneToOneConversationHero != null && _metHeroes.Add(OneToOneConversationHero))
            {
                CampaignEvents.PlayerMetCharacter.Invoke(OneToOneConversationHero);
            }
            ContinueConversation("start");
        }

        /// <summary>
        /// The player says the option at the index of the lines shown.
        /// </summary>
        public void DoOption(int optionIndex)
        {
            KeyValuePair<ConversationSentence, object> option = _curOptions[optionIndex];
            ConversationSentence.SelectedRepeatObject = option.Value;
            ConversationSentence.LastSelectedRepeatObject = option.Value;
            Say(CharacterObject.PlayerCharacter, option.Key);
        }

        public void EndConversation()
        {
            IsConversationInProgress = false;
            _curOptions.Clear();
            OneToOneConversationCharacter = null;
            ConversationParty = null;
            Campaign.Current.CurrentConversationContext = ConversationContext.Default;
            string nextMenu = Campaign.Current.GameMenuManager.NextMenu;
            if (nextMenu != null)
            {
                Campaign.Current.GameMenuManager.NextMenu = null;
                GameMenu.SwitchToMenu(nextMenu);
            }
        }

        /// <summary>
        /// A text of the game's text tables for the character, or null.
        /// </summary>
        public TextObject FindMatchingTextOrNull(string id, CharacterObject character)
        {
            return GameTexts.FindText(id);
        }

        private void Say(CharacterObject speaker, ConversationSentence sentence)
        {
            Console.WriteLine(speaker.Name + ": " + MBTextManager.GetText(sentence.Text));
            sentence.OnConsequence?.Invoke();
            ContinueConversation(sentence.OutputToken);
        }

        /// <summary>
        /// In the state reached, the one talked to says its line, or the player's lines are shown;
        /// with neither, or in "close_window", the conversation ends.
        /// </summary>
        private void ContinueConversation(string token)
        {
            CurrentToken = token;
            _curOptions.Clear();
            if (token == "close_window")
            {
                EndConversation();
                return;
            }
            IEnumerable<ConversationSentence> lines = _sentences.Where(sentence => sentence.InputToken == token).OrderByDescending(sentence => sentence.Priority).ToList();
            ConversationSentence npcLine = lines.FirstOrDefault(sentence => !sentence.IsPlayer && (sentence.OnCondition == null || sentence.OnCondition()));
            if (npcLine != null)
            {
                Say(OneToOneConversationCharacter, npcLine);
                return;
            }
            foreach (ConversationSentence sentence in lines.Where(sentence => sentence.IsPlayer))
            {
                foreach (object repeatObject in sentence.IsRepeatable ? ConversationSentence.ObjectsToRepeatOver ?? new object[0] : new object[] { null })
                {
                    ConversationSentence.CurrentProcessedRepeatObject = repeatObject;
                    ConversationSentence.SelectedRepeatObject = repeatObject;
                    if (sentence.OnCondition == null || sentence.OnCondition())
                    {
                        _curOptions.Add(new KeyValuePair<ConversationSentence, object>(sentence, repeatObject));
                        Console.WriteLine("  " + _curOptions.Count + ". " + MBTextManager.GetText(sentence.Text));
                    }
                }
            }
            if (_curOptions.Count == 0)
            {
                EndConversation();
            }
        }
    }
}
