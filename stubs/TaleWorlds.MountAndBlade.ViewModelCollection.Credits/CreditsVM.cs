// Stand-in for the game's CreditsVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Credits
{
    public class CreditsVM : ViewModel
    {
        public CreditsItemVM RootItem { get; } = new CreditsItemVM();
    }
}
