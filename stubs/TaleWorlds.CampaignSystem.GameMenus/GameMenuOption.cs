// Stand-in for an option of a game menu: its text, the condition that shows it (and may disable
// it) and the consequence that runs when the player picks it.
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem.GameMenus
{
    public class GameMenuOption
    {
        public enum LeaveType
        {
            Default,
            Continue,
            Recruit,
            Surrender,
            Mission
        }

        public delegate bool OnConditionDelegate(MenuCallbackArgs args);

        public delegate void OnConsequenceDelegate(MenuCallbackArgs args);

        public string IdString { get; private set; }

        public TextObject Text { get; private set; }

        public OnConditionDelegate OnCondition { get; private set; }

        public OnConsequenceDelegate OnConsequence { get; private set; }

        public bool IsRepeatable { get; private set; }

        public GameMenuOption(string idString, TextObject text, OnConditionDelegate condition, OnConsequenceDelegate consequence, bool isRepeatable)
        {
            IdString = idString;
            Text = text;
            OnCondition = condition;
            OnConsequence = consequence;
            IsRepeatable = isRepeatable;
        }
    }
}
