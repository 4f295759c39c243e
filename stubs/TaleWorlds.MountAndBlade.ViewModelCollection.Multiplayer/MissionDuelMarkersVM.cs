// Stand-in for the game's MissionDuelMarkersVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MissionDuelMarkersVM : ViewModel
    {
        private bool _isEnabled;
        private MBBindingList<MissionDuelLandmarkMarkerVM> _landmarks;
        private MBBindingList<MissionDuelPeerMarkerVM> _targets;

        public MissionDuelMarkersVM()
        {
            _landmarks = new MBBindingList<MissionDuelLandmarkMarkerVM>();
            _targets = new MBBindingList<MissionDuelPeerMarkerVM>();
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public MBBindingList<MissionDuelLandmarkMarkerVM> Landmarks
        {
            get => _landmarks;
            set { if (value != _landmarks) { _landmarks = value; OnPropertyChangedWithValue(value, "Landmarks"); } }
        }

        public MBBindingList<MissionDuelPeerMarkerVM> Targets
        {
            get => _targets;
            set { if (value != _targets) { _targets = value; OnPropertyChangedWithValue(value, "Targets"); } }
        }
    }
}
