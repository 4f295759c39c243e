// Stand-in for the game's MPEndOfBattleSideVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Scoreboard
{
    public class MPEndOfBattleSideVM : ViewModel
    {
        private string _cultureId;
        private string _factionName;
        private bool _isRoundWinner;
        private int _score;
        private bool _useSecondary;

        public string CultureId
        {
            get => _cultureId;
            set { if (value != _cultureId) { _cultureId = value; OnPropertyChangedWithValue(value, "CultureId"); } }
        }

        public string FactionName
        {
            get => _factionName;
            set { if (value != _factionName) { _factionName = value; OnPropertyChangedWithValue(value, "FactionName"); } }
        }

        public bool IsRoundWinner
        {
            get => _isRoundWinner;
            set { if (value != _isRoundWinner) { _isRoundWinner = value; OnPropertyChangedWithValue(value, "IsRoundWinner"); } }
        }

        public int Score
        {
            get => _score;
            set { if (value != _score) { _score = value; OnPropertyChangedWithValue(value, "Score"); } }
        }

        public bool UseSecondary
        {
            get => _useSecondary;
            set { if (value != _useSecondary) { _useSecondary = value; OnPropertyChangedWithValue(value, "UseSecondary"); } }
        }
    }
}
