// Stand-in for the game's CrosshairVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD
{
    public class CrosshairVM : ViewModel
    {
        private float _bottomArrowOpacity;
        private float _crosshairAccuracy;
        private float _crosshairScale;
        private int _crosshairType;
        private bool _isHitMarkerVisible;
        private bool _isHumanoidHeadshot;
        private bool _isReloadPhasesVisible;
        private bool _isTargetInvalid;
        private bool _isVictimDead;
        private bool _isVisible;
        private float _leftArrowOpacity;
        private float _rightArrowOpacity;
        private float _topArrowOpacity;

        public float BottomArrowOpacity
        {
            get => _bottomArrowOpacity;
            set { if (value != _bottomArrowOpacity) { _bottomArrowOpacity = value; OnPropertyChangedWithValue(value, "BottomArrowOpacity"); } }
        }

        public float CrosshairAccuracy
        {
            get => _crosshairAccuracy;
            set { if (value != _crosshairAccuracy) { _crosshairAccuracy = value; OnPropertyChangedWithValue(value, "CrosshairAccuracy"); } }
        }

        public float CrosshairScale
        {
            get => _crosshairScale;
            set { if (value != _crosshairScale) { _crosshairScale = value; OnPropertyChangedWithValue(value, "CrosshairScale"); } }
        }

        public int CrosshairType
        {
            get => _crosshairType;
            set { if (value != _crosshairType) { _crosshairType = value; OnPropertyChangedWithValue(value, "CrosshairType"); } }
        }

        public bool IsHitMarkerVisible
        {
            get => _isHitMarkerVisible;
            set { if (value != _isHitMarkerVisible) { _isHitMarkerVisible = value; OnPropertyChangedWithValue(value, "IsHitMarkerVisible"); } }
        }

        public bool IsHumanoidHeadshot
        {
            get => _isHumanoidHeadshot;
            set { if (value != _isHumanoidHeadshot) { _isHumanoidHeadshot = value; OnPropertyChangedWithValue(value, "IsHumanoidHeadshot"); } }
        }

        public bool IsReloadPhasesVisible
        {
            get => _isReloadPhasesVisible;
            set { if (value != _isReloadPhasesVisible) { _isReloadPhasesVisible = value; OnPropertyChangedWithValue(value, "IsReloadPhasesVisible"); } }
        }

        public bool IsTargetInvalid
        {
            get => _isTargetInvalid;
            set { if (value != _isTargetInvalid) { _isTargetInvalid = value; OnPropertyChangedWithValue(value, "IsTargetInvalid"); } }
        }

        public bool IsVictimDead
        {
            get => _isVictimDead;
            set { if (value != _isVictimDead) { _isVictimDead = value; OnPropertyChangedWithValue(value, "IsVictimDead"); } }
        }

        public bool IsVisible
        {
            get => _isVisible;
            set { if (value != _isVisible) { _isVisible = value; OnPropertyChangedWithValue(value, "IsVisible"); } }
        }

        public float LeftArrowOpacity
        {
            get => _leftArrowOpacity;
            set { if (value != _leftArrowOpacity) { _leftArrowOpacity = value; OnPropertyChangedWithValue(value, "LeftArrowOpacity"); } }
        }

        public MBBindingList<ReloadPhaseItemVM> ReloadPhases { get; } = new MBBindingList<ReloadPhaseItemVM>();

        public float RightArrowOpacity
        {
            get => _rightArrowOpacity;
            set { if (value != _rightArrowOpacity) { _rightArrowOpacity = value; OnPropertyChangedWithValue(value, "RightArrowOpacity"); } }
        }

        public float TopArrowOpacity
        {
            get => _topArrowOpacity;
            set { if (value != _topArrowOpacity) { _topArrowOpacity = value; OnPropertyChangedWithValue(value, "TopArrowOpacity"); } }
        }
    }
}
