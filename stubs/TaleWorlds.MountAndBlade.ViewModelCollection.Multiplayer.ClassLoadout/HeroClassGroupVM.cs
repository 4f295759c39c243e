// Stand-in for the game's HeroClassGroupVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class HeroClassGroupVM : ViewModel
    {
        private MBBindingList<HeroClassVM> _subClasses;

        public HeroClassGroupVM()
        {
            _subClasses = new MBBindingList<HeroClassVM>();
        }

        public MBBindingList<HeroClassVM> SubClasses
        {
            get => _subClasses;
            set { if (value != _subClasses) { _subClasses = value; OnPropertyChangedWithValue(value, "SubClasses"); } }
        }
    }
}
