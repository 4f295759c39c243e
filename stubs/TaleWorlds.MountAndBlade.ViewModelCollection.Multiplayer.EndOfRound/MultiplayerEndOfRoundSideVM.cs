// Stand-in for the game's MultiplayerEndOfRoundSideVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.EndOfRound
{
    public class MultiplayerEndOfRoundSideVM : ViewModel
    {
        private string _cultureID;
        private string _cultureName;
        private bool _isWinner;
        private int _score;

        public string CultureID
        {
            get => _cultureID;
            set { if (value != _cultureID) { _cultureID = value; OnPropertyChangedWithValue(value, "CultureID"); } }
        }

        public string CultureName
        {
            get => _cultureName;
            set { if (value != _cultureName) { _cultureName = value; OnPropertyChangedWithValue(value, "CultureName"); } }
        }

        public bool IsWinner
        {
            get => _isWinner;
            set { if (value != _isWinner) { _isWinner = value; OnPropertyChangedWithValue(value, "IsWinner"); } }
        }

        public int Score
        {
            get => _score;
            set { if (value != _score) { _score = value; OnPropertyChangedWithValue(value, "Score"); } }
        }
    }
}
