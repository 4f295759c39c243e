// Stand-in for the game's MPEndOfBattleVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Scoreboard
{
    public class MPEndOfBattleVM : ViewModel
    {
        private int _battleResult;
        private string _header;
        private bool _isAvailable;
        private string _resultText;

        public MPEndOfBattleSideVM AllySide { get; } = new MPEndOfBattleSideVM();

        public int BattleResult
        {
            get => _battleResult;
            set { if (value != _battleResult) { _battleResult = value; OnPropertyChangedWithValue(value, "BattleResult"); } }
        }

        public MPEndOfBattleSideVM EnemySide { get; } = new MPEndOfBattleSideVM();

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
