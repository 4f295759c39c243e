// Stand-in for the game's CreditsVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Credits
{
    public class CreditsVM : ViewModel
    {
        public CreditsItemVM RootItem { get; } = new CreditsItemVM();
    }
}
