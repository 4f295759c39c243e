// Stand-in for the game's MissionDuelPeerMarkerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MissionDuelPeerMarkerVM : ViewModel
    {
        private string _actionDescriptionText;
        private int _bounty;
        private bool _hasDuelRequestForPlayer;
        private bool _hasSentDuelRequest;
        private bool _isAgentInScreenBoundaries;
        private bool _isEnabled;
        private bool _isFocused;
        private bool _isTracked;
        private string _name;
        private int _preferredArenaType;
        private Vec2 _screenPosition;
        private bool _shouldShowInformation;
        private int _wSign;

        public string ActionDescriptionText
        {
            get => _actionDescriptionText;
            set { if (value != _actionDescriptionText) { _actionDescriptionText = value; OnPropertyChangedWithValue(value, "ActionDescriptionText"); } }
        }

        public int Bounty
        {
            get => _bounty;
            set { if (value != _bounty) { _bounty = value; OnPropertyChangedWithValue(value, "Bounty"); } }
        }

        public MPTeammateCompassTargetVM CompassElement { get; } = new MPTeammateCompassTargetVM();

        public bool HasDuelRequestForPlayer
        {
            get => _hasDuelRequestForPlayer;
            set { if (value != _hasDuelRequestForPlayer) { _hasDuelRequestForPlayer = value; OnPropertyChangedWithValue(value, "HasDuelRequestForPlayer"); } }
        }

        public bool HasSentDuelRequest
        {
            get => _hasSentDuelRequest;
            set { if (value != _hasSentDuelRequest) { _hasSentDuelRequest = value; OnPropertyChangedWithValue(value, "HasSentDuelRequest"); } }
        }

        public bool IsAgentInScreenBoundaries
        {
            get => _isAgentInScreenBoundaries;
            set { if (value != _isAgentInScreenBoundaries) { _isAgentInScreenBoundaries = value; OnPropertyChangedWithValue(value, "IsAgentInScreenBoundaries"); } }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public bool IsFocused
        {
            get => _isFocused;
            set { if (value != _isFocused) { _isFocused = value; OnPropertyChangedWithValue(value, "IsFocused"); } }
        }

        public bool IsTracked
        {
            get => _isTracked;
            set { if (value != _isTracked) { _isTracked = value; OnPropertyChangedWithValue(value, "IsTracked"); } }
        }

        public string Name
        {
            get => _name;
            set { if (value != _name) { _name = value; OnPropertyChangedWithValue(value, "Name"); } }
        }

        public int PreferredArenaType
        {
            get => _preferredArenaType;
            set { if (value != _preferredArenaType) { _preferredArenaType = value; OnPropertyChangedWithValue(value, "PreferredArenaType"); } }
        }

        public Vec2 ScreenPosition
        {
            get => _screenPosition;
            set { if (!Equals(value, _screenPosition)) { _screenPosition = value; OnPropertyChangedWithValue(value, "ScreenPosition"); } }
        }

        public MBBindingList<MPPerkVM> SelectedPerks { get; } = new MBBindingList<MPPerkVM>();

        public bool ShouldShowInformation
        {
            get => _shouldShowInformation;
            set { if (value != _shouldShowInformation) { _shouldShowInformation = value; OnPropertyChangedWithValue(value, "ShouldShowInformation"); } }
        }

        public int WSign
        {
            get => _wSign;
            set { if (value != _wSign) { _wSign = value; OnPropertyChangedWithValue(value, "WSign"); } }
        }
    }
}
