// Stand-in for the game's CapturePointVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.MountAndBlade.ViewModelCollection.HUD.Compass;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.HUDExtensions
{
    public class CapturePointVM : CompassTargetVM
    {
        private float _flagProgress;
        private bool _isKeepFlag;
        private int _remainingRemovalTime;

        public float FlagProgress
        {
            get => _flagProgress;
            set { if (value != _flagProgress) { _flagProgress = value; OnPropertyChangedWithValue(value, "FlagProgress"); } }
        }

        public bool IsKeepFlag
        {
            get => _isKeepFlag;
            set { if (value != _isKeepFlag) { _isKeepFlag = value; OnPropertyChangedWithValue(value, "IsKeepFlag"); } }
        }

        public int RemainingRemovalTime
        {
            get => _remainingRemovalTime;
            set { if (value != _remainingRemovalTime) { _remainingRemovalTime = value; OnPropertyChangedWithValue(value, "RemainingRemovalTime"); } }
        }
    }
}
