// Stand-in for the game's MPTeammateCompassTargetVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.MountAndBlade.ViewModelCollection.HUD.Compass;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class MPTeammateCompassTargetVM : CompassTargetVM
    {
        private string _iconType;

        public string IconType
        {
            get => _iconType;
            set { if (value != _iconType) { _iconType = value; OnPropertyChangedWithValue(value, "IconType"); } }
        }
    }
}
