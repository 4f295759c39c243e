// Stand-in for the game's message service: each message goes to the listeners the screen
// registers and, as the stand-in renderer, to standard output as a plain line. An inquiry is
// printed the same way and kept until the player answers it or it is hidden; a tooltip is printed.
using System;
using System.Collections.Generic;

namespace TaleWorlds.Core
{
    public static class InformationManager
    {
        public static event Action<InformationMessage> DisplayMessageInternal;

        public static void DisplayMessage(InformationMessage message)
        {
            Console.WriteLine(message.Information);
            DisplayMessageInternal?.Invoke(message);
        }

        /// <summary>
        /// A message announced by a character at the top of the screen.
        /// </summary>
        public static void AddQuickInformation(TaleWorlds.Localization.TextObject message, int priority = 0, BasicCharacterObject announcerCharacter = null, string soundEventPath = "")
        {
            Console.WriteLine(TaleWorlds.Localization.MBTextManager.GetText(message));
        }

        /// <summary>
        /// A hint (tooltip) is shown as a plain line; hiding it takes nothing off the printed lines.
        /// </summary>
        public static void AddHintInformation(string hint)
        {
            Console.WriteLine(hint);
        }

        public static InquiryData ShownInquiry { get; private set; }

        public static MultiSelectionInquiryData ShownMultiSelectionInquiry { get; private set; }

        public static TextInquiryData ShownTextInquiry { get; private set; }

        public static void ShowInquiry(InquiryData data, bool pauseGameActiveState = false)
        {
            ShownInquiry = data;
            Print(data);
        }

        private static void Print(InquiryData data)
        {
            Console.WriteLine("Inquiry: " + data.TitleText + " - " + data.Text + " [" + (data.IsAffirmativeOptionShown ? data.AffirmativeText : "") + "/" + (data.IsNegativeOptionShown ? data.NegativeText : "") + "]");
        }

        public static void ShowMultiSelectionInquiry(MultiSelectionInquiryData data, bool pauseGameActiveState = false)
        {
            ShownMultiSelectionInquiry = data;
            Console.WriteLine("Inquiry: " + data.TitleText + " - " + data.DescriptionText + " (pick up to " + data.MaxSelectableOptionCount + ")");
            foreach (InquiryElement element in data.InquiryElements)
            {
                Console.WriteLine("  " + element.Title);
            }
        }

        public static void ShowTextInquiry(TextInquiryData textData, bool pauseGameActiveState = false)
        {
            ShownTextInquiry = textData;
            Print(textData);
        }

        public static void AddTooltipInformation(Type type, params object[] args)
        {
            Console.WriteLine("Tooltip: " + type.Name + " " + string.Join(", ", args));
        }

        /// <summary>
        /// Hides the tooltip shown; its printed line stays.
        /// </summary>
        public static void HideInformations()
        {
        }

        public static void HideInquiry()
        {
            ShownInquiry = null;
            ShownMultiSelectionInquiry = null;
            ShownTextInquiry = null;
        }

        /// <summary>
        /// The player answers the shown inquiry: it closes and the answer's action runs.
        /// </summary>
        public static void AnswerInquiry(bool affirmative)
        {
            InquiryData data = ShownInquiry;
            ShownInquiry = null;
            (affirmative ? data.AffirmativeAction : data.NegativeAction)?.Invoke();
        }

        /// <summary>
        /// The player answers the shown multi-selection inquiry with the elements picked: it closes
        /// and the answer's action runs with them.
        /// </summary>
        public static void AnswerMultiSelectionInquiry(bool affirmative, List<InquiryElement> selectedElements)
        {
            MultiSelectionInquiryData data = ShownMultiSelectionInquiry;
            ShownMultiSelectionInquiry = null;
            (affirmative ? data.AffirmativeAction : data.NegativeAction)?.Invoke(selectedElements);
        }

        /// <summary>
        /// The player answers the shown text inquiry: it closes and the answer's action runs, the
        /// affirmative one with the text entered.
        /// </summary>
        public static void AnswerTextInquiry(bool affirmative, string text)
        {
            TextInquiryData data = ShownTextInquiry;
            ShownTextInquiry = null;
            if (affirmative)
            {
                data.AffirmativeAction?.Invoke(text);
            }
            else
            {
                data.NegativeAction?.Invoke();
            }
        }
    }
}
