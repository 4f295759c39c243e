// Stand-in for the game's tips view model of the escape menu: one tip shown at a time, stepped by its arrows.
using System.Collections.Generic;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.EscapeMenu
{
    public class GameTipsVM : ViewModel
    {
        private readonly List<string> _tips;
        private int _tipIndex;
        private string _currentTip;
        private string _gameTipTitle;
        private bool _navigationButtonsEnabled;

        public GameTipsVM(List<string> tips = null)
        {
            _tips = tips ?? new List<string>();
            _currentTip = _tips.Count > 0 ? _tips[0] : null;
            _navigationButtonsEnabled = _tips.Count > 1;
        }

        public string CurrentTip
        {
            get => _currentTip;
            set { if (value != _currentTip) { _currentTip = value; OnPropertyChangedWithValue(value, "CurrentTip"); } }
        }

        public string GameTipTitle
        {
            get => _gameTipTitle;
            set { if (value != _gameTipTitle) { _gameTipTitle = value; OnPropertyChangedWithValue(value, "GameTipTitle"); } }
        }

        public bool NavigationButtonsEnabled
        {
            get => _navigationButtonsEnabled;
            set { if (value != _navigationButtonsEnabled) { _navigationButtonsEnabled = value; OnPropertyChangedWithValue(value, "NavigationButtonsEnabled"); } }
        }

        public void ExecuteNextTip()
        {
            if (_tips.Count > 0)
            {
                _tipIndex = (_tipIndex + 1) % _tips.Count;
                CurrentTip = _tips[_tipIndex];
            }
        }

        public void ExecutePreviousTip()
        {
            if (_tips.Count > 0)
            {
                _tipIndex = (_tipIndex - 1 + _tips.Count) % _tips.Count;
                CurrentTip = _tips[_tipIndex];
            }
        }
    }
}
