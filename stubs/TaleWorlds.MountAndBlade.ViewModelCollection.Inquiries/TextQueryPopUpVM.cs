// Stand-in for the game's TextQueryPopUpVM, a view model the generated screens bind: plain properties with change notification.
using System;
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Inquiries
{
    public class TextQueryPopUpVM : PopUpBaseVM
    {
        private HintViewModel _doneButtonDisabledReasonHint;
        private string _inputText;
        private bool _isInputObfuscated;

        public TextQueryPopUpVM(Action onAffirmativeAction = null, Action onNegativeAction = null) : base(onAffirmativeAction, onNegativeAction)
        {
            _doneButtonDisabledReasonHint = new HintViewModel();
        }

        public HintViewModel DoneButtonDisabledReasonHint
        {
            get => _doneButtonDisabledReasonHint;
            set { if (value != _doneButtonDisabledReasonHint) { _doneButtonDisabledReasonHint = value; OnPropertyChangedWithValue(value, "DoneButtonDisabledReasonHint"); } }
        }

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
