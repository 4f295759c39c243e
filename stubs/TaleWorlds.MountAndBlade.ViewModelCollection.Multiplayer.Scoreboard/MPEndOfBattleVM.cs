// Stand-in for the game's MPEndOfBattleVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Scoreboard
{
    public class MPEndOfBattleVM : ViewModel
    {
        private MPEndOfBattleSideVM _allySide;
        private int _battleResult;
        private MPEndOfBattleSideVM _enemySide;
        private string _header;
        private bool _isAvailable;
        private string _resultText;

        public MPEndOfBattleVM()
        {
            _allySide = new MPEndOfBattleSideVM();
            _enemySide = new MPEndOfBattleSideVM();
        }

        public MPEndOfBattleSideVM AllySide
        {
            get => _allySide;
            set { if (value != _allySide) { _allySide = value; OnPropertyChangedWithValue(value, "AllySide"); } }
        }

        public int BattleResult
        {
            get => _battleResult;
            set { if (value != _battleResult) { _battleResult = value; OnPropertyChangedWithValue(value, "BattleResult"); } }
        }

        public MPEndOfBattleSideVM EnemySide
        {
            get => _enemySide;
            set { if (value != _enemySide) { _enemySide = value; OnPropertyChangedWithValue(value, "EnemySide"); } }
        }

        public string Header
        {
            get => _header;
            set { if (value != _header) { _header = value; OnPropertyChangedWithValue(value, "Header"); } }
        }

        public bool IsAvailable
        {
            get => _isAvailable;
            set { if (value != _isAvailable) { _isAvailable = value; OnPropertyChangedWithValue(value, "IsAvailable"); } }
        }

        public string ResultText
        {
            get => _resultText;
            set { if (value != _resultText) { _resultText = value; OnPropertyChangedWithValue(value, "ResultText"); } }
        }
    }
}
