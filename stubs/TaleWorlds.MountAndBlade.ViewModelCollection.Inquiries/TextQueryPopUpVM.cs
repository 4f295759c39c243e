// Stand-in for the game's TextQueryPopUpVM, a view model the generated screens bind: plain properties with change notification.
using System;
using TaleWorlds.Core.ViewModelCollection.Information;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Inquiries
{
    public class TextQueryPopUpVM : PopUpBaseVM
    {
        private string _inputText;
        private bool _isInputObfuscated;

        public TextQueryPopUpVM(Action onAffirmativeAction = null) : base(onAffirmativeAction)
        {
        }

        public HintViewModel DoneButtonDisabledReasonHint { get; } = new HintViewModel();

        public string InputText
        {
            get => _inputText;
            set { if (value != _inputText) { _inputText = value; OnPropertyChangedWithValue(value, "InputText"); } }
        }

        public bool IsInputObfuscated
        {
            get => _isInputObfuscated;
            set { if (value != _isInputObfuscated) { _isInputObfuscated = value; OnPropertyChangedWithValue(value, "IsInputObfuscated"); } }
        }
    }
}
