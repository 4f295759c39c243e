// Stand-in for the game's AlternativeUsageItemOptionVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core.ViewModelCollection.Selector;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class AlternativeUsageItemOptionVM : SelectorItemVM
    {
    }
}
