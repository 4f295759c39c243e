// Stand-in for a line of a conversation: who says it (the player or the one talked to), the state
// it follows and the one it leads to, its text, the condition that lets it show and what it does
// when said. A repeatable player line shows once per object of the list set to repeat over.
using System.Collections.Generic;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem
{
    public class ConversationSentence
    {
        public delegate bool OnConditionDelegate();

        public delegate void OnConsequenceDelegate();

        public static IReadOnlyList<object> ObjectsToRepeatOver { get; set; }

        /// <summary>
        /// The repeated object whose line's condition is being checked.
        /// </summary>
        public static object CurrentProcessedRepeatObject { get; internal set; }

        public static object SelectedRepeatObject { get; internal set; }

        public static object LastSelectedRepeatObject { get; internal set; }

        public string Id { get; private set; }

        public string InputToken { get; private set; }

        public string OutputToken { get; private set; }

        public TextObject Text { get; private set; }

        public bool IsPlayer { get; private set; }

        public bool IsRepeatable { get; private set; }

        public int Priority { get; private set; }

        public OnConditionDelegate OnCondition { get; private set; }

        public OnConsequenceDelegate OnConsequence { get; private set; }

        public ConversationSentence(string id, string inputToken, string outputToken, TextObject text, bool isPlayer, bool isRepeatable, int priority, OnConditionDelegate onCondition, OnConsequenceDelegate onConsequence)
        {
            Id = id;
            InputToken = inputToken;
            OutputToken = outputToken;
            Text = text;
            IsPlayer = isPlayer;
            IsRepeatable = isRepeatable;
            Priority = priority;
            OnCondition = onCondition;
            OnConsequence = onConsequence;
        }

        public static void SetObjectsToRepeatOver(IReadOnlyList<object> objectsToRepeatOver, int maxRepeatedDialogsInConversation = 5)
        {
            ObjectsToRepeatOver = objectsToRepeatOver;
        }
    }
}
