// Stand-in for the game's MultiplayerMissionMarkerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.FlagMarker.Targets;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.FlagMarker
{
    public class MultiplayerMissionMarkerVM : ViewModel
    {
        private bool _isEnabled;

        /// <summary>
        /// Get-only here; in the game these lists have notifying setters.
        /// </summary>
        public MBBindingList<MissionAlwaysVisibleMarkerTargetVM> AlwaysVisibleTargets { get; } = new MBBindingList<MissionAlwaysVisibleMarkerTargetVM>();

        public MBBindingList<MissionFlagMarkerTargetVM> FlagTargets { get; } = new MBBindingList<MissionFlagMarkerTargetVM>();

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public MBBindingList<MissionPeerMarkerTargetVM> PeerTargets { get; } = new MBBindingList<MissionPeerMarkerTargetVM>();

        public MBBindingList<MissionSiegeEngineMarkerTargetVM> SiegeEngineTargets { get; } = new MBBindingList<MissionSiegeEngineMarkerTargetVM>();
    }
}
