// Stand-in for the game's MultiplayerMissionMarkerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.FlagMarker.Targets;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.FlagMarker
{
    public class MultiplayerMissionMarkerVM : ViewModel
    {
        private MBBindingList<MissionAlwaysVisibleMarkerTargetVM> _alwaysVisibleTargets;
        private MBBindingList<MissionFlagMarkerTargetVM> _flagTargets;
        private bool _isEnabled;
        private MBBindingList<MissionPeerMarkerTargetVM> _peerTargets;
        private MBBindingList<MissionSiegeEngineMarkerTargetVM> _siegeEngineTargets;

        public MultiplayerMissionMarkerVM()
        {
            _alwaysVisibleTargets = new MBBindingList<MissionAlwaysVisibleMarkerTargetVM>();
            _flagTargets = new MBBindingList<MissionFlagMarkerTargetVM>();
            _peerTargets = new MBBindingList<MissionPeerMarkerTargetVM>();
            _siegeEngineTargets = new MBBindingList<MissionSiegeEngineMarkerTargetVM>();
        }

        public MBBindingList<MissionAlwaysVisibleMarkerTargetVM> AlwaysVisibleTargets
        {
            get => _alwaysVisibleTargets;
            set { if (value != _alwaysVisibleTargets) { _alwaysVisibleTargets = value; OnPropertyChangedWithValue(value, "AlwaysVisibleTargets"); } }
        }

        public MBBindingList<MissionFlagMarkerTargetVM> FlagTargets
        {
            get => _flagTargets;
            set { if (value != _flagTargets) { _flagTargets = value; OnPropertyChangedWithValue(value, "FlagTargets"); } }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public MBBindingList<MissionPeerMarkerTargetVM> PeerTargets
        {
            get => _peerTargets;
            set { if (value != _peerTargets) { _peerTargets = value; OnPropertyChangedWithValue(value, "PeerTargets"); } }
        }

        public MBBindingList<MissionSiegeEngineMarkerTargetVM> SiegeEngineTargets
        {
            get => _siegeEngineTargets;
            set { if (value != _siegeEngineTargets) { _siegeEngineTargets = value; OnPropertyChangedWithValue(value, "SiegeEngineTargets"); } }
        }
    }
}
