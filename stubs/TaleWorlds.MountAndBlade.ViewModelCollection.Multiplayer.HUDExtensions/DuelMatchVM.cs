// Stand-in for the game's DuelMatchVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.HUDExtensions
{
    public class DuelMatchVM : ViewModel
    {
        private int _arenaType;
        private string _countdownMessage;
        private int _firstPlayerScore;
        private bool _isEnabled;
        private bool _isPreparing;
        private string _score;
        private int _secondPlayerScore;

        public int ArenaType
        {
            get => _arenaType;
            set { if (value != _arenaType) { _arenaType = value; OnPropertyChangedWithValue(value, "ArenaType"); } }
        }

        public string CountdownMessage
        {
            get => _countdownMessage;
            set { if (value != _countdownMessage) { _countdownMessage = value; OnPropertyChangedWithValue(value, "CountdownMessage"); } }
        }

        /// <summary>
        /// Get-only here; the game's player properties have notifying setters.
        /// </summary>
        public MPPlayerVM FirstPlayer { get; } = new MPPlayerVM();

        public int FirstPlayerScore
        {
            get => _firstPlayerScore;
            set { if (value != _firstPlayerScore) { _firstPlayerScore = value; OnPropertyChangedWithValue(value, "FirstPlayerScore"); } }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public bool IsPreparing
        {
            get => _isPreparing;
            set { if (value != _isPreparing) { _isPreparing = value; OnPropertyChangedWithValue(value, "IsPreparing"); } }
        }

        public string Score
        {
            get => _score;
            set { if (value != _score) { _score = value; OnPropertyChangedWithValue(value, "Score"); } }
        }

        public MPPlayerVM SecondPlayer { get; } = new MPPlayerVM();

        public int SecondPlayerScore
        {
            get => _secondPlayerScore;
            set { if (value != _secondPlayerScore) { _secondPlayerScore = value; OnPropertyChangedWithValue(value, "SecondPlayerScore"); } }
        }
    }
}
