// Stand-in for the game's AlternativeUsageItemOptionVM, a view model the generated screens bind; they show none of its properties.
using TaleWorlds.Core.ViewModelCollection.Selector;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class AlternativeUsageItemOptionVM : SelectorItemVM
    {
    }
}
