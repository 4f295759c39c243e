// Stand-in for the game's hint view model: the hint text of a screen element, shown while the pointer rests on it.
using TaleWorlds.Library;
using TaleWorlds.Localization;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class HintViewModel : ViewModel
    {
        private TextObject _hintText;
        private bool _isShown;

        public HintViewModel(TextObject hintText = null)
        {
            _hintText = hintText;
        }

        public TextObject HintText
        {
            get => _hintText;
            set { if (value != _hintText) { _hintText = value; OnPropertyChangedWithValue(value, "HintText"); } }
        }

        public bool IsShown
        {
            get => _isShown;
            set { if (value != _isShown) { _isShown = value; OnPropertyChangedWithValue(value, "IsShown"); } }
        }

        public void ExecuteBeginHint()
        {
            IsShown = true;
        }

        public void ExecuteEndHint()
        {
            IsShown = false;
        }
    }
}
