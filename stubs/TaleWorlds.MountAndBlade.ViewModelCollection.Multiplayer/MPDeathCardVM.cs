// Stand-in for the game's MPDeathCardVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MPDeathCardVM : ViewModel
    {
        private bool _isActive;
        private bool _isSelfInflicted;
        private bool _killCountsEnabled;
        private string _killerName;
        private string _killerText;
        private int _numOfTimesPlayerGotKilled;
        private int _numOfTimesPlayerKilled;
        private string _titleText;
        private string _usedWeaponName;
        private string _youText;

        public bool IsActive
        {
            get => _isActive;
            set { if (value != _isActive) { _isActive = value; OnPropertyChangedWithValue(value, "IsActive"); } }
        }

        public bool IsSelfInflicted
        {
            get => _isSelfInflicted;
            set { if (value != _isSelfInflicted) { _isSelfInflicted = value; OnPropertyChangedWithValue(value, "IsSelfInflicted"); } }
        }

        public bool KillCountsEnabled
        {
            get => _killCountsEnabled;
            set { if (value != _killCountsEnabled) { _killCountsEnabled = value; OnPropertyChangedWithValue(value, "KillCountsEnabled"); } }
        }

        public string KillerName
        {
            get => _killerName;
            set { if (value != _killerName) { _killerName = value; OnPropertyChangedWithValue(value, "KillerName"); } }
        }

        public string KillerText
        {
            get => _killerText;
            set { if (value != _killerText) { _killerText = value; OnPropertyChangedWithValue(value, "KillerText"); } }
        }

        public int NumOfTimesPlayerGotKilled
        {
            get => _numOfTimesPlayerGotKilled;
            set { if (value != _numOfTimesPlayerGotKilled) { _numOfTimesPlayerGotKilled = value; OnPropertyChangedWithValue(value, "NumOfTimesPlayerGotKilled"); } }
        }

        public int NumOfTimesPlayerKilled
        {
            get => _numOfTimesPlayerKilled;
            set { if (value != _numOfTimesPlayerKilled) { _numOfTimesPlayerKilled = value; OnPropertyChangedWithValue(value, "NumOfTimesPlayerKilled"); } }
        }

        public MPPlayerVM PlayerProperties { get; } = new MPPlayerVM();

        public string TitleText
        {
            get => _titleText;
            set { if (value != _titleText) { _titleText = value; OnPropertyChangedWithValue(value, "TitleText"); } }
        }

        public string UsedWeaponName
        {
            get => _usedWeaponName;
            set { if (value != _usedWeaponName) { _usedWeaponName = value; OnPropertyChangedWithValue(value, "UsedWeaponName"); } }
        }

        public string YouText
        {
            get => _youText;
            set { if (value != _youText) { _youText = value; OnPropertyChangedWithValue(value, "YouText"); } }
        }
    }
}
