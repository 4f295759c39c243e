// Stand-in for the game's MultiplayerEndOfRoundVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.EndOfRound
{
    public class MultiplayerEndOfRoundVM : ViewModel
    {
        private string _attackerMVPTitleText;
        private string _defenderMVPTitleText;
        private string _description;
        private bool _hasAttackerMVP;
        private bool _hasDefenderMVP;
        private bool _isRoundWinner;
        private string _title;

        /// <summary>
        /// Get-only here, so the same instance is kept even when HasAttackerMVP is false; the
        /// game's property has a notifying setter.
        /// </summary>
        public MPPlayerVM AttackerMVP { get; } = new MPPlayerVM();

        public string AttackerMVPTitleText
        {
            get => _attackerMVPTitleText;
            set { if (value != _attackerMVPTitleText) { _attackerMVPTitleText = value; OnPropertyChangedWithValue(value, "AttackerMVPTitleText"); } }
        }

        public MultiplayerEndOfRoundSideVM AttackerSide { get; } = new MultiplayerEndOfRoundSideVM();

        public MPPlayerVM DefenderMVP { get; } = new MPPlayerVM();

        public string DefenderMVPTitleText
        {
            get => _defenderMVPTitleText;
            set { if (value != _defenderMVPTitleText) { _defenderMVPTitleText = value; OnPropertyChangedWithValue(value, "DefenderMVPTitleText"); } }
        }

        public MultiplayerEndOfRoundSideVM DefenderSide { get; } = new MultiplayerEndOfRoundSideVM();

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
