// Stand-in for the game's MultiplayerPollProgressVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Input;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MultiplayerPollProgressVM : ViewModel
    {
        private bool _areKeysEnabled;
        private bool _hasOngoingPoll;
        private MBBindingList<InputKeyItemVM> _keys;
        private string _pollDescription;
        private string _pollInitiatorName;
        private MPPlayerVM _targetPlayer;
        private int _votesAccepted;
        private int _votesRejected;

        public MultiplayerPollProgressVM()
        {
            _keys = new MBBindingList<InputKeyItemVM>();
            _targetPlayer = new MPPlayerVM();
        }

        public bool AreKeysEnabled
        {
            get => _areKeysEnabled;
            set { if (value != _areKeysEnabled) { _areKeysEnabled = value; OnPropertyChangedWithValue(value, "AreKeysEnabled"); } }
        }

        public bool HasOngoingPoll
        {
            get => _hasOngoingPoll;
            set { if (value != _hasOngoingPoll) { _hasOngoingPoll = value; OnPropertyChangedWithValue(value, "HasOngoingPoll"); } }
        }

        public MBBindingList<InputKeyItemVM> Keys
        {
            get => _keys;
            set { if (value != _keys) { _keys = value; OnPropertyChangedWithValue(value, "Keys"); } }
        }

        public string PollDescription
        {
            get => _pollDescription;
            set { if (value != _pollDescription) { _pollDescription = value; OnPropertyChangedWithValue(value, "PollDescription"); } }
        }

        public string PollInitiatorName
        {
            get => _pollInitiatorName;
            set { if (value != _pollInitiatorName) { _pollInitiatorName = value; OnPropertyChangedWithValue(value, "PollInitiatorName"); } }
        }

        public MPPlayerVM TargetPlayer
        {
            get => _targetPlayer;
            set { if (value != _targetPlayer) { _targetPlayer = value; OnPropertyChangedWithValue(value, "TargetPlayer"); } }
        }

        public int VotesAccepted
        {
            get => _votesAccepted;
            set { if (value != _votesAccepted) { _votesAccepted = value; OnPropertyChangedWithValue(value, "VotesAccepted"); } }
        }

        public int VotesRejected
        {
            get => _votesRejected;
            set { if (value != _votesRejected) { _votesRejected = value; OnPropertyChangedWithValue(value, "VotesRejected"); } }
        }
    }
}
