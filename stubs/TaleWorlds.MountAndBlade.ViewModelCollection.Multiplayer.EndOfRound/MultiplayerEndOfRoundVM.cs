// Stand-in for the game's MultiplayerEndOfRoundVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.EndOfRound
{
    public class MultiplayerEndOfRoundVM : ViewModel
    {
        private MPPlayerVM _attackerMVP;
        private string _attackerMVPTitleText;
        private MultiplayerEndOfRoundSideVM _attackerSide;
        private MPPlayerVM _defenderMVP;
        private string _defenderMVPTitleText;
        private MultiplayerEndOfRoundSideVM _defenderSide;
        private string _description;
        private bool _hasAttackerMVP;
        private bool _hasDefenderMVP;
        private bool _isRoundWinner;
        private string _title;

        public MultiplayerEndOfRoundVM()
        {
            _attackerMVP = new MPPlayerVM();
            _attackerSide = new MultiplayerEndOfRoundSideVM();
            _defenderMVP = new MPPlayerVM();
            _defenderSide = new MultiplayerEndOfRoundSideVM();
        }

        public MPPlayerVM AttackerMVP
        {
            get => _attackerMVP;
            set { if (value != _attackerMVP) { _attackerMVP = value; OnPropertyChangedWithValue(value, "AttackerMVP"); } }
        }

        public string AttackerMVPTitleText
        {
            get => _attackerMVPTitleText;
            set { if (value != _attackerMVPTitleText) { _attackerMVPTitleText = value; OnPropertyChangedWithValue(value, "AttackerMVPTitleText"); } }
        }

        public MultiplayerEndOfRoundSideVM AttackerSide
        {
            get => _attackerSide;
            set { if (value != _attackerSide) { _attackerSide = value; OnPropertyChangedWithValue(value, "AttackerSide"); } }
        }

        public MPPlayerVM DefenderMVP
        {
            get => _defenderMVP;
            set { if (value != _defenderMVP) { _defenderMVP = value; OnPropertyChangedWithValue(value, "DefenderMVP"); } }
        }

        public string DefenderMVPTitleText
        {
            get => _defenderMVPTitleText;
            set { if (value != _defenderMVPTitleText) { _defenderMVPTitleText = value; OnPropertyChangedWithValue(value, "DefenderMVPTitleText"); } }
        }

        public MultiplayerEndOfRoundSideVM DefenderSide
        {
            get => _defenderSide;
            set { if (value != _defenderSide) { _defenderSide = value; OnPropertyChangedWithValue(value, "DefenderSide"); } }
        }

        public string Description
        {
            get => _description;
            set { if (value != _description) { _description = value; OnPropertyChangedWithValue(value, "Description"); } }
        }

        public bool HasAttackerMVP
        {
            get => _hasAttackerMVP;
            set { if (value != _hasAttackerMVP) { _hasAttackerMVP = value; OnPropertyChangedWithValue(value, "HasAttackerMVP"); } }
        }

        public bool HasDefenderMVP
        {
            get => _hasDefenderMVP;
            set { if (value != _hasDefenderMVP) { _hasDefenderMVP = value; OnPropertyChangedWithValue(value, "HasDefenderMVP"); } }
        }

        public bool IsRoundWinner
        {
            get => _isRoundWinner;
            set { if (value != _isRoundWinner) { _isRoundWinner = value; OnPropertyChangedWithValue(value, "IsRoundWinner"); } }
        }

        public string Title
        {
            get => _title;
            set { if (value != _title) { _title = value; OnPropertyChangedWithValue(value, "Title"); } }
        }
    }
}
