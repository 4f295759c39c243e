// Stand-in for the game's MissionPeerMarkerTargetVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.FlagMarker.Targets
{
    public class MissionPeerMarkerTargetVM : ViewModel
    {
        private string _color2;
        private int _distance;
        private bool _isEnabled;
        private int _markerType;
        private string _name;
        private Vec2 _screenPosition;

        public string Color2
        {
            get => _color2;
            set { if (value != _color2) { _color2 = value; OnPropertyChangedWithValue(value, "Color2"); } }
        }

        public int Distance
        {
            get => _distance;
            set { if (value != _distance) { _distance = value; OnPropertyChangedWithValue(value, "Distance"); } }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public int MarkerType
        {
            get => _markerType;
            set { if (value != _markerType) { _markerType = value; OnPropertyChangedWithValue(value, "MarkerType"); } }
        }

        public string Name
        {
            get => _name;
            set { if (value != _name) { _name = value; OnPropertyChangedWithValue(value, "Name"); } }
        }

        public Vec2 ScreenPosition
        {
            get => _screenPosition;
            set { if (!Equals(value, _screenPosition)) { _screenPosition = value; OnPropertyChangedWithValue(value, "ScreenPosition"); } }
        }
    }
}
