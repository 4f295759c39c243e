// Stand-in for the game's hint view model: a screen element's hint, shown while the pointer rests on it.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class HintViewModel : ViewModel
    {
        private bool _isShown;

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
