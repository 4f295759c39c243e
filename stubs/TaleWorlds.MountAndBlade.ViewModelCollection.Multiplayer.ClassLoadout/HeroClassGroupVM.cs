// Stand-in for the game's HeroClassGroupVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class HeroClassGroupVM : ViewModel
    {
        public MBBindingList<HeroClassVM> SubClasses { get; } = new MBBindingList<HeroClassVM>();
    }
}
