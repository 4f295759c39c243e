// Stand-in for the game's MissionAlwaysVisibleMarkerTargetVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.FlagMarker.Targets
{
    public class MissionAlwaysVisibleMarkerTargetVM : ViewModel
    {
        private Vec2 _screenPosition;

        public Vec2 ScreenPosition
        {
            get => _screenPosition;
            set { if (!Equals(value, _screenPosition)) { _screenPosition = value; OnPropertyChangedWithValue(value, "ScreenPosition"); } }
        }

        public void ExecuteRemove()
        {
        }
    }
}
