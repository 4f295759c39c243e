// Stand-in for the game's MissionScoreboardSideVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Scoreboard
{
    public class MissionScoreboardSideVM : ViewModel
    {
        private string _cultureId;
        private bool _isAttacker;
        private bool _isSecondSide;
        private bool _isSingleSide;
        private string _name;
        private string _playersText;
        private int _roundsWon;
        private bool _showAttackerOrDefenderIcons;
        private bool _useSecondary;

        public string CultureId
        {
            get => _cultureId;
            set { if (value != _cultureId) { _cultureId = value; OnPropertyChangedWithValue(value, "CultureId"); } }
        }

        public MBBindingList<MissionScoreboardHeaderItemVM> EntryProperties { get; } = new MBBindingList<MissionScoreboardHeaderItemVM>();

        public bool IsAttacker
        {
            get => _isAttacker;
            set { if (value != _isAttacker) { _isAttacker = value; OnPropertyChangedWithValue(value, "IsAttacker"); } }
        }

        public bool IsSecondSide
        {
            get => _isSecondSide;
            set { if (value != _isSecondSide) { _isSecondSide = value; OnPropertyChangedWithValue(value, "IsSecondSide"); } }
        }

        public bool IsSingleSide
        {
            get => _isSingleSide;
            set { if (value != _isSingleSide) { _isSingleSide = value; OnPropertyChangedWithValue(value, "IsSingleSide"); } }
        }

        public string Name
        {
            get => _name;
            set { if (value != _name) { _name = value; OnPropertyChangedWithValue(value, "Name"); } }
        }

        public string PlayersText
        {
            get => _playersText;
            set { if (value != _playersText) { _playersText = value; OnPropertyChangedWithValue(value, "PlayersText"); } }
        }

        public int RoundsWon
        {
            get => _roundsWon;
            set { if (value != _roundsWon) { _roundsWon = value; OnPropertyChangedWithValue(value, "RoundsWon"); } }
        }

        public bool ShowAttackerOrDefenderIcons
        {
            get => _showAttackerOrDefenderIcons;
            set { if (value != _showAttackerOrDefenderIcons) { _showAttackerOrDefenderIcons = value; OnPropertyChangedWithValue(value, "ShowAttackerOrDefenderIcons"); } }
        }

        public bool UseSecondary
        {
            get => _useSecondary;
            set { if (value != _useSecondary) { _useSecondary = value; OnPropertyChangedWithValue(value, "UseSecondary"); } }
        }
    }
}
