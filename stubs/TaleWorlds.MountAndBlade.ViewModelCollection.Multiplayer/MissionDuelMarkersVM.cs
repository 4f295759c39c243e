// Stand-in for the game's MissionDuelMarkersVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MissionDuelMarkersVM : ViewModel
    {
        private bool _isEnabled;

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public MBBindingList<MissionDuelLandmarkMarkerVM> Landmarks { get; } = new MBBindingList<MissionDuelLandmarkMarkerVM>();

        public MBBindingList<MissionDuelPeerMarkerVM> Targets { get; } = new MBBindingList<MissionDuelPeerMarkerVM>();
    }
}
