// Stand-in for the game's MultiplayerPollProgressVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Input;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MultiplayerPollProgressVM : ViewModel
    {
        private bool _areKeysEnabled;
        private bool _hasOngoingPoll;
        private string _pollDescription;
        private string _pollInitiatorName;
        private int _votesAccepted;
        private int _votesRejected;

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

        public MBBindingList<InputKeyItemVM> Keys { get; } = new MBBindingList<InputKeyItemVM>();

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

        public MPPlayerVM TargetPlayer { get; } = new MPPlayerVM();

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
