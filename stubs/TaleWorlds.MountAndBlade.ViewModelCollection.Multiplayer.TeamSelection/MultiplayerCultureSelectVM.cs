// Stand-in for the game's MultiplayerCultureSelectVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using System;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.TeamSelection
{
    public class MultiplayerCultureSelectVM : ViewModel
    {
        private string _cultureSelectionText;
        private string _firstCultureCode;
        private string _firstCultureName;
        private string _gameModeText;
        private string _secondCultureCode;
        private string _secondCultureName;
        private readonly Action _onClose;

        public MultiplayerCultureSelectVM(Action onClose = null)
        {
            _onClose = onClose;
        }

        public string CultureSelectionText
        {
            get => _cultureSelectionText;
            set { if (value != _cultureSelectionText) { _cultureSelectionText = value; OnPropertyChangedWithValue(value, "CultureSelectionText"); } }
        }

        public string FirstCultureCode
        {
            get => _firstCultureCode;
            set { if (value != _firstCultureCode) { _firstCultureCode = value; OnPropertyChangedWithValue(value, "FirstCultureCode"); } }
        }

        public string FirstCultureName
        {
            get => _firstCultureName;
            set { if (value != _firstCultureName) { _firstCultureName = value; OnPropertyChangedWithValue(value, "FirstCultureName"); } }
        }

        public string GameModeText
        {
            get => _gameModeText;
            set { if (value != _gameModeText) { _gameModeText = value; OnPropertyChangedWithValue(value, "GameModeText"); } }
        }

        public string SecondCultureCode
        {
            get => _secondCultureCode;
            set { if (value != _secondCultureCode) { _secondCultureCode = value; OnPropertyChangedWithValue(value, "SecondCultureCode"); } }
        }

        public string SecondCultureName
        {
            get => _secondCultureName;
            set { if (value != _secondCultureName) { _secondCultureName = value; OnPropertyChangedWithValue(value, "SecondCultureName"); } }
        }

        public void ExecuteClose()
        {
            _onClose?.Invoke();
        }

        /// <summary>
        /// The body is empty and the index is ignored in this stub, so picking a culture does
        /// nothing here. The game's view model acts on the choice.
        /// </summary>
        public void ExecuteSelectCulture(int index)
        {
        }
    }
}
