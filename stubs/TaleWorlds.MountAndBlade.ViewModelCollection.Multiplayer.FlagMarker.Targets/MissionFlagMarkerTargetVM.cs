// Stand-in for the game's MissionFlagMarkerTargetVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.FlagMarker.Targets
{
    public class MissionFlagMarkerTargetVM : ViewModel
    {
        private string _color;
        private string _color2;
        private int _distance;
        private float _flagProgress;
        private bool _isEnabled;
        private bool _isKeepFlag;
        private bool _isSpawnAffectorFlag;
        private int _markerType;
        private string _name;
        private int _remainingRemovalTime;
        private Vec2 _screenPosition;

        public string Color
        {
            get => _color;
            set { if (value != _color) { _color = value; OnPropertyChangedWithValue(value, "Color"); } }
        }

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

        public float FlagProgress
        {
            get => _flagProgress;
            set { if (value != _flagProgress) { _flagProgress = value; OnPropertyChangedWithValue(value, "FlagProgress"); } }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public bool IsKeepFlag
        {
            get => _isKeepFlag;
            set { if (value != _isKeepFlag) { _isKeepFlag = value; OnPropertyChangedWithValue(value, "IsKeepFlag"); } }
        }

        public bool IsSpawnAffectorFlag
        {
            get => _isSpawnAffectorFlag;
            set { if (value != _isSpawnAffectorFlag) { _isSpawnAffectorFlag = value; OnPropertyChangedWithValue(value, "IsSpawnAffectorFlag"); } }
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

        public int RemainingRemovalTime
        {
            get => _remainingRemovalTime;
            set { if (value != _remainingRemovalTime) { _remainingRemovalTime = value; OnPropertyChangedWithValue(value, "RemainingRemovalTime"); } }
        }

        public Vec2 ScreenPosition
        {
            get => _screenPosition;
            set { if (!Equals(value, _screenPosition)) { _screenPosition = value; OnPropertyChangedWithValue(value, "ScreenPosition"); } }
        }
    }
}
