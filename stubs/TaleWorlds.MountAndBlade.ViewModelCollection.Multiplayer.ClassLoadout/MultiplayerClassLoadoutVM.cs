// Stand-in for the game's MultiplayerClassLoadoutVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class MultiplayerClassLoadoutVM : ViewModel
    {
        private MBBindingList<HeroClassGroupVM> _classes;
        private string _culture;
        private string _cultureId;
        private HeroClassVM _currentSelectedClass;
        private MBBindingList<MPPlayerVM> _enemies;
        private int _gold;
        private HeroInformationVM _heroInformation;
        private bool _isAttacker;
        private bool _isGoldEnabled;
        private bool _isInWarmup;
        private bool _isSpawnForfeitLabelVisible;
        private bool _isSpawnLabelVisible;
        private string _remainingTimeText;
        private bool _showAttackerOrDefenderIcons;
        private string _spawnForfeitLabelText;
        private string _spawnLabelText;
        private MBBindingList<MPPlayerVM> _teammates;
        private bool _useSecondary;
        private string _warmupInfoText;
        private bool _warnRemainingTime;

        public MultiplayerClassLoadoutVM()
        {
            _classes = new MBBindingList<HeroClassGroupVM>();
            _currentSelectedClass = new HeroClassVM();
            _enemies = new MBBindingList<MPPlayerVM>();
            _heroInformation = new HeroInformationVM();
            _teammates = new MBBindingList<MPPlayerVM>();
        }

        public MBBindingList<HeroClassGroupVM> Classes
        {
            get => _classes;
            set { if (value != _classes) { _classes = value; OnPropertyChangedWithValue(value, "Classes"); } }
        }

        public string Culture
        {
            get => _culture;
            set { if (value != _culture) { _culture = value; OnPropertyChangedWithValue(value, "Culture"); } }
        }

        public string CultureId
        {
            get => _cultureId;
            set { if (value != _cultureId) { _cultureId = value; OnPropertyChangedWithValue(value, "CultureId"); } }
        }

        public HeroClassVM CurrentSelectedClass
        {
            get => _currentSelectedClass;
            set { if (value != _currentSelectedClass) { _currentSelectedClass = value; OnPropertyChangedWithValue(value, "CurrentSelectedClass"); } }
        }

        public MBBindingList<MPPlayerVM> Enemies
        {
            get => _enemies;
            set { if (value != _enemies) { _enemies = value; OnPropertyChangedWithValue(value, "Enemies"); } }
        }

        public int Gold
        {
            get => _gold;
            set { if (value != _gold) { _gold = value; OnPropertyChangedWithValue(value, "Gold"); } }
        }

        public HeroInformationVM HeroInformation
        {
            get => _heroInformation;
            set { if (value != _heroInformation) { _heroInformation = value; OnPropertyChangedWithValue(value, "HeroInformation"); } }
        }

        public bool IsAttacker
        {
            get => _isAttacker;
            set { if (value != _isAttacker) { _isAttacker = value; OnPropertyChangedWithValue(value, "IsAttacker"); } }
        }

        public bool IsGoldEnabled
        {
            get => _isGoldEnabled;
            set { if (value != _isGoldEnabled) { _isGoldEnabled = value; OnPropertyChangedWithValue(value, "IsGoldEnabled"); } }
        }

        public bool IsInWarmup
        {
            get => _isInWarmup;
            set { if (value != _isInWarmup) { _isInWarmup = value; OnPropertyChangedWithValue(value, "IsInWarmup"); } }
        }

        public bool IsSpawnForfeitLabelVisible
        {
            get => _isSpawnForfeitLabelVisible;
            set { if (value != _isSpawnForfeitLabelVisible) { _isSpawnForfeitLabelVisible = value; OnPropertyChangedWithValue(value, "IsSpawnForfeitLabelVisible"); } }
        }

        public bool IsSpawnLabelVisible
        {
            get => _isSpawnLabelVisible;
            set { if (value != _isSpawnLabelVisible) { _isSpawnLabelVisible = value; OnPropertyChangedWithValue(value, "IsSpawnLabelVisible"); } }
        }

        public string RemainingTimeText
        {
            get => _remainingTimeText;
            set { if (value != _remainingTimeText) { _remainingTimeText = value; OnPropertyChangedWithValue(value, "RemainingTimeText"); } }
        }

        public bool ShowAttackerOrDefenderIcons
        {
            get => _showAttackerOrDefenderIcons;
            set { if (value != _showAttackerOrDefenderIcons) { _showAttackerOrDefenderIcons = value; OnPropertyChangedWithValue(value, "ShowAttackerOrDefenderIcons"); } }
        }

        public string SpawnForfeitLabelText
        {
            get => _spawnForfeitLabelText;
            set { if (value != _spawnForfeitLabelText) { _spawnForfeitLabelText = value; OnPropertyChangedWithValue(value, "SpawnForfeitLabelText"); } }
        }

        public string SpawnLabelText
        {
            get => _spawnLabelText;
            set { if (value != _spawnLabelText) { _spawnLabelText = value; OnPropertyChangedWithValue(value, "SpawnLabelText"); } }
        }

        public MBBindingList<MPPlayerVM> Teammates
        {
            get => _teammates;
            set { if (value != _teammates) { _teammates = value; OnPropertyChangedWithValue(value, "Teammates"); } }
        }

        public bool UseSecondary
        {
            get => _useSecondary;
            set { if (value != _useSecondary) { _useSecondary = value; OnPropertyChangedWithValue(value, "UseSecondary"); } }
        }

        public string WarmupInfoText
        {
            get => _warmupInfoText;
            set { if (value != _warmupInfoText) { _warmupInfoText = value; OnPropertyChangedWithValue(value, "WarmupInfoText"); } }
        }

        public bool WarnRemainingTime
        {
            get => _warnRemainingTime;
            set { if (value != _warnRemainingTime) { _warnRemainingTime = value; OnPropertyChangedWithValue(value, "WarnRemainingTime"); } }
        }
    }
}
