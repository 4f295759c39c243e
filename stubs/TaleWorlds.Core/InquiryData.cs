// Stand-in for a yes/no question shown to the player: its texts and the actions of its two
// answers.
using System;

namespace TaleWorlds.Core
{
    public class InquiryData
    {
        public string TitleText { get; private set; }

        public string Text { get; private set; }

        public bool IsAffirmativeOptionShown { get; private set; }

        public bool IsNegativeOptionShown { get; private set; }

        public string AffirmativeText { get; private set; }

        public string NegativeText { get; private set; }

        public Action AffirmativeAction { get; private set; }

        public Action NegativeAction { get; private set; }

        /// <summary>
        /// The soundEventPath argument is ignored in this stub, unlike the game's InquiryData,
        /// which keeps it in its SoundEventPath.
        /// </summary>
        public InquiryData(string titleText, string text, bool isAffirmativeOptionShown, bool isNegativeOptionShown, string affirmativeText, string negativeText, Action affirmativeAction, Action negativeAction, string soundEventPath = "")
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
