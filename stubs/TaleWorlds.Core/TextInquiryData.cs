// Stand-in for a question that asks the player for a text: a yes/no question whose affirmative
// answer receives the text entered.
using System;

namespace TaleWorlds.Core
{
    public class TextInquiryData : InquiryData
    {
        public new Action<string> AffirmativeAction { get; private set; }

        public TextInquiryData(string titleText, string text, bool isAffirmativeOptionShown, bool isNegativeOptionShown, string affirmativeText, string negativeText, Action<string> affirmativeAction, Action negativeAction, bool shouldInputBeObfuscated = false, Func<string, bool> textCondition = null, string soundEventPath = "", string defaultInputText = "")
            : base(titleText, text, isAffirmativeOptionShown, isNegativeOptionShown, affirmativeText, negativeText, null, negativeAction)
        {
            AffirmativeAction = affirmativeAction;
        }
    }
}
