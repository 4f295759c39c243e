// Stand-in for a question that lets the player pick among elements: its title and description, its
// elements, how many may be picked, and the actions that receive the picked elements.
using System;
using System.Collections.Generic;

namespace TaleWorlds.Core
{
    public class MultiSelectionInquiryData
    {
        public string TitleText { get; private set; }

        public string DescriptionText { get; private set; }

        public List<InquiryElement> InquiryElements { get; private set; }

        public int MaxSelectableOptionCount { get; private set; }

        public Action<List<InquiryElement>> AffirmativeAction { get; private set; }

        public Action<List<InquiryElement>> NegativeAction { get; private set; }

        public MultiSelectionInquiryData(string titleText, string descriptionText, List<InquiryElement> inquiryElements, bool isExitShown, int maxSelectableOptionCount, string affirmativeText, string negativeText, Action<List<InquiryElement>> affirmativeAction, Action<List<InquiryElement>> negativeAction, string soundEventPath = "")
        {
            TitleText = titleText;
            DescriptionText = descriptionText;
            InquiryElements = inquiryElements;
            MaxSelectableOptionCount = maxSelectableOptionCount;
            AffirmativeAction = affirmativeAction;
            NegativeAction = negativeAction;
        }
    }
}
