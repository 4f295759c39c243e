// Stand-in for the game's MultiplayerClassLoadoutVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    /// <summary>
    /// Keeps the loadout screen's state as fields that only change through their setters, which
    /// store a new value and raise a notification under the property's own name, and do neither
    /// when the value is equal (strings compare by content). The class, player and hero collections
    /// and child view models are each created empty once with the object and exposed without
    /// setters, and nothing here adds items to them.
    /// </summary>
    public class MultiplayerClassLoadoutVM : ViewModel
    {
        private string _culture;
        private string _cultureId;
        private int _gold;
        private bool _isAttacker;
        private bool _isGoldEnabled;
        private bool _isInWarmup;
        private bool _isSpawnForfeitLabelVisible;
        private bool _isSpawnLabelVisible;
        private string _remainingTimeText;
        private bool _showAttackerOrDefenderIcons;
        private string _spawnForfeitLabelText;
        private string _spawnLabelText;
        private bool _useSecondary;
        private string _warmupInfoText;
        private bool _warnRemainingTime;

        public MBBindingList<HeroClassGroupVM> Classes { get; } = new MBBindingList<HeroClassGroupVM>();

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

        public HeroClassVM CurrentSelectedClass { get; } = new HeroClassVM();

        public MBBindingList<MPPlayerVM> Enemies { get; } = new MBBindingList<MPPlayerVM>();

        public int Gold
        {
            get => _gold;
            set { if (value != _gold) { _gold = value; OnPropertyChangedWithValue(value, "Gold"); } }
        }

        public HeroInformationVM HeroInformation { get; } = new HeroInformationVM();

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

        public MBBindingList<MPPlayerVM> Teammates { get; } = new MBBindingList<MPPlayerVM>();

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
