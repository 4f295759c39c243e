// Stand-in for the game's PopUpBaseVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using System;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Input;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Inquiries
{
    public class PopUpBaseVM : ViewModel
    {
        private string _buttonCancelLabel;
        private string _buttonOkLabel;
        private bool _isButtonCancelShown;
        private bool _isButtonOkEnabled;
        private bool _isButtonOkShown;
        private string _popUpLabel;
        private string _titleText;
        private readonly Action _onAffirmativeAction;

        public PopUpBaseVM(Action onAffirmativeAction = null)
        {
            _onAffirmativeAction = onAffirmativeAction;
        }

        public string ButtonCancelLabel
        {
            get => _buttonCancelLabel;
            set { if (value != _buttonCancelLabel) { _buttonCancelLabel = value; OnPropertyChangedWithValue(value, "ButtonCancelLabel"); } }
        }

        public string ButtonOkLabel
        {
            get => _buttonOkLabel;
            set { if (value != _buttonOkLabel) { _buttonOkLabel = value; OnPropertyChangedWithValue(value, "ButtonOkLabel"); } }
        }

        public InputKeyItemVM CancelInputKey { get; } = new InputKeyItemVM();

        public InputKeyItemVM DoneInputKey { get; } = new InputKeyItemVM();

        public bool IsButtonCancelShown
        {
            get => _isButtonCancelShown;
            set { if (value != _isButtonCancelShown) { _isButtonCancelShown = value; OnPropertyChangedWithValue(value, "IsButtonCancelShown"); } }
        }

        public bool IsButtonOkEnabled
        {
            get => _isButtonOkEnabled;
            set { if (value != _isButtonOkEnabled) { _isButtonOkEnabled = value; OnPropertyChangedWithValue(value, "IsButtonOkEnabled"); } }
        }

        public bool IsButtonOkShown
        {
            get => _isButtonOkShown;
            set { if (value != _isButtonOkShown) { _isButtonOkShown = value; OnPropertyChangedWithValue(value, "IsButtonOkShown"); } }
        }

        public string PopUpLabel
        {
            get => _popUpLabel;
            set { if (value != _popUpLabel) { _popUpLabel = value; OnPropertyChangedWithValue(value, "PopUpLabel"); } }
        }

        public string TitleText
        {
            get => _titleText;
            set { if (value != _titleText) { _titleText = value; OnPropertyChangedWithValue(value, "TitleText"); } }
        }

        public void ExecuteAffirmativeAction()
        {
            _onAffirmativeAction?.Invoke();
        }

        /// <summary>
        /// Empty in this stub, so the cancel button runs nothing, while the game's pop-up calls its
        /// negative action here; the constructor above takes no such callback.
        /// </summary>
        public void ExecuteNegativeAction()
        {
        }
    }
}
