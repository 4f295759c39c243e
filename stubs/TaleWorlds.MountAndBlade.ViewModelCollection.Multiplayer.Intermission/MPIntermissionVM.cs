// Stand-in for the game's MPIntermissionVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Intermission
{
    public class MPIntermissionVM : ViewModel
    {
        private string _connectedPlayersCountValueText;
        private string _cultureVoteText;
        private bool _isCultureVoteEnabled;
        private bool _isFactionAValid;
        private bool _isFactionBValid;
        private bool _isMapVoteEnabled;
        private bool _isNextMapInfoEnabled;
        private bool _isPlayerCountEnabled;
        private string _mapVoteText;
        private string _maxNumPlayersValueText;
        private string _nextFactionACultureID;
        private string _nextFactionBCultureID;
        private string _nextGameStateTimerLabel;
        private string _nextGameStateTimerValue;
        private string _nextGameType;
        private string _nextMapID;
        private string _nextMapName;
        private string _playersLabel;
        private string _quitText;

        public MBBindingList<MPIntermissionCultureItemVM> AvailableCultures { get; } = new MBBindingList<MPIntermissionCultureItemVM>();

        public MBBindingList<MPIntermissionMapItemVM> AvailableMaps { get; } = new MBBindingList<MPIntermissionMapItemVM>();

        public string ConnectedPlayersCountValueText
        {
            get => _connectedPlayersCountValueText;
            set { if (value != _connectedPlayersCountValueText) { _connectedPlayersCountValueText = value; OnPropertyChangedWithValue(value, "ConnectedPlayersCountValueText"); } }
        }

        public string CultureVoteText
        {
            get => _cultureVoteText;
            set { if (value != _cultureVoteText) { _cultureVoteText = value; OnPropertyChangedWithValue(value, "CultureVoteText"); } }
        }

        public bool IsCultureVoteEnabled
        {
            get => _isCultureVoteEnabled;
            set { if (value != _isCultureVoteEnabled) { _isCultureVoteEnabled = value; OnPropertyChangedWithValue(value, "IsCultureVoteEnabled"); } }
        }

        public bool IsFactionAValid
        {
            get => _isFactionAValid;
            set { if (value != _isFactionAValid) { _isFactionAValid = value; OnPropertyChangedWithValue(value, "IsFactionAValid"); } }
        }

        public bool IsFactionBValid
        {
            get => _isFactionBValid;
            set { if (value != _isFactionBValid) { _isFactionBValid = value; OnPropertyChangedWithValue(value, "IsFactionBValid"); } }
        }

        public bool IsMapVoteEnabled
        {
            get => _isMapVoteEnabled;
            set { if (value != _isMapVoteEnabled) { _isMapVoteEnabled = value; OnPropertyChangedWithValue(value, "IsMapVoteEnabled"); } }
        }

        public bool IsNextMapInfoEnabled
        {
            get => _isNextMapInfoEnabled;
            set { if (value != _isNextMapInfoEnabled) { _isNextMapInfoEnabled = value; OnPropertyChangedWithValue(value, "IsNextMapInfoEnabled"); } }
        }

        public bool IsPlayerCountEnabled
        {
            get => _isPlayerCountEnabled;
            set { if (value != _isPlayerCountEnabled) { _isPlayerCountEnabled = value; OnPropertyChangedWithValue(value, "IsPlayerCountEnabled"); } }
        }

        public string MapVoteText
        {
            get => _mapVoteText;
            set { if (value != _mapVoteText) { _mapVoteText = value; OnPropertyChangedWithValue(value, "MapVoteText"); } }
        }

        public string MaxNumPlayersValueText
        {
            get => _maxNumPlayersValueText;
            set { if (value != _maxNumPlayersValueText) { _maxNumPlayersValueText = value; OnPropertyChangedWithValue(value, "MaxNumPlayersValueText"); } }
        }

        public string NextFactionACultureID
        {
            get => _nextFactionACultureID;
            set { if (value != _nextFactionACultureID) { _nextFactionACultureID = value; OnPropertyChangedWithValue(value, "NextFactionACultureID"); } }
        }

        public string NextFactionBCultureID
        {
            get => _nextFactionBCultureID;
            set { if (value != _nextFactionBCultureID) { _nextFactionBCultureID = value; OnPropertyChangedWithValue(value, "NextFactionBCultureID"); } }
        }

        public string NextGameStateTimerLabel
        {
            get => _nextGameStateTimerLabel;
            set { if (value != _nextGameStateTimerLabel) { _nextGameStateTimerLabel = value; OnPropertyChangedWithValue(value, "NextGameStateTimerLabel"); } }
        }

        public string NextGameStateTimerValue
        {
            get => _nextGameStateTimerValue;
            set { if (value != _nextGameStateTimerValue) { _nextGameStateTimerValue = value; OnPropertyChangedWithValue(value, "NextGameStateTimerValue"); } }
        }

        public string NextGameType
        {
            get => _nextGameType;
            set { if (value != _nextGameType) { _nextGameType = value; OnPropertyChangedWithValue(value, "NextGameType"); } }
        }

        public string NextMapID
        {
            get => _nextMapID;
            set { if (value != _nextMapID) { _nextMapID = value; OnPropertyChangedWithValue(value, "NextMapID"); } }
        }

        public string NextMapName
        {
            get => _nextMapName;
            set { if (value != _nextMapName) { _nextMapName = value; OnPropertyChangedWithValue(value, "NextMapName"); } }
        }

        public string PlayersLabel
        {
            get => _playersLabel;
            set { if (value != _playersLabel) { _playersLabel = value; OnPropertyChangedWithValue(value, "PlayersLabel"); } }
        }

        public string QuitText
        {
            get => _quitText;
            set { if (value != _quitText) { _quitText = value; OnPropertyChangedWithValue(value, "QuitText"); } }
        }

        /// <summary>
        /// The body is empty in this stub, so a button bound to this command does nothing here,
        /// unlike the game's view model, where pressing it acts on the request to quit.
        /// </summary>
        public void ExecuteQuitServer()
        {
        }
    }
}
