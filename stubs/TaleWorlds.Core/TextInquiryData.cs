// Stand-in for a question that asks the player for a text: its texts and the actions of its two
// answers (the affirmative one receives the text entered).
using System;

namespace TaleWorlds.Core
{
    public class TextInquiryData
    {
        public string TitleText { get; private set; }

        public string Text { get; private set; }

        public bool IsAffirmativeOptionShown { get; private set; }

        public bool IsNegativeOptionShown { get; private set; }

        public string AffirmativeText { get; private set; }

        public string NegativeText { get; private set; }

        public Action<string> AffirmativeAction { get; private set; }

        public Action NegativeAction { get; private set; }

        public TextInquiryData(string titleText, string text, bool isAffirmativeOptionShown, bool isNegativeOptionShown, string affirmativeText, string negativeText, Action<string> affirmativeAction, Action negativeAction, bool shouldInputBeObfuscated = false, Func<string, bool> textCondition = null, string soundEventPath = "", string defaultInputText = "")
        {
            TitleText = titleText;
            Text = text;
            IsAffirmativeOptionShown = isAffirmativeOptionShown;
            IsNegativeOptionShown = isNegativeOptionShown;
            AffirmativeText = affirmativeText;
            NegativeText = negativeText;
            AffirmativeAction = affirmativeAction;
            NegativeAction = negativeAction;
        }
    }
}
