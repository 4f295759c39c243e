// Stand-in for the game's TeamSelectTeamInstanceVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.TeamSelection
{
    public class TeamSelectTeamInstanceVM : ViewModel
    {
        private string _cultureId;
        private string _displayedPrimary;
        private string _displayedSecondary;
        private string _displayedSecondarySub;
        private string _friendsExtraText;
        private bool _hasExtraFriends;
        private bool _isAttacker;
        private bool _isDisabled;
        private bool _isSiege;
        private string _lockText;
        private int _score;
        private bool _useSecondary;

        public string CultureId
        {
            get => _cultureId;
            set { if (value != _cultureId) { _cultureId = value; OnPropertyChangedWithValue(value, "CultureId"); } }
        }

        public string DisplayedPrimary
        {
            get => _displayedPrimary;
            set { if (value != _displayedPrimary) { _displayedPrimary = value; OnPropertyChangedWithValue(value, "DisplayedPrimary"); } }
        }

        public string DisplayedSecondary
        {
            get => _displayedSecondary;
            set { if (value != _displayedSecondary) { _displayedSecondary = value; OnPropertyChangedWithValue(value, "DisplayedSecondary"); } }
        }

        public string DisplayedSecondarySub
        {
            get => _displayedSecondarySub;
            set { if (value != _displayedSecondarySub) { _displayedSecondarySub = value; OnPropertyChangedWithValue(value, "DisplayedSecondarySub"); } }
        }

        public MBBindingList<MPPlayerVM> FriendAvatars { get; } = new MBBindingList<MPPlayerVM>();

        public HintViewModel FriendsExtraHint { get; } = new HintViewModel();

        public string FriendsExtraText
        {
            get => _friendsExtraText;
            set { if (value != _friendsExtraText) { _friendsExtraText = value; OnPropertyChangedWithValue(value, "FriendsExtraText"); } }
        }

        public bool HasExtraFriends
        {
            get => _hasExtraFriends;
            set { if (value != _hasExtraFriends) { _hasExtraFriends = value; OnPropertyChangedWithValue(value, "HasExtraFriends"); } }
        }

        public bool IsAttacker
        {
            get => _isAttacker;
            set { if (value != _isAttacker) { _isAttacker = value; OnPropertyChangedWithValue(value, "IsAttacker"); } }
        }

        public bool IsDisabled
        {
            get => _isDisabled;
            set { if (value != _isDisabled) { _isDisabled = value; OnPropertyChangedWithValue(value, "IsDisabled"); } }
        }

        public bool IsSiege
        {
            get => _isSiege;
            set { if (value != _isSiege) { _isSiege = value; OnPropertyChangedWithValue(value, "IsSiege"); } }
        }

        public string LockText
        {
            get => _lockText;
            set { if (value != _lockText) { _lockText = value; OnPropertyChangedWithValue(value, "LockText"); } }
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

        /// <summary>
        /// Empty in this stub, so a team click selects nothing and raises no callback. In the game,
        /// the team instance passes the selection on when clicked.
        /// </summary>
        public void ExecuteSelectTeam()
        {
        }
    }
}
