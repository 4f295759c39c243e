// Stand-in for the game's MultiplayerAdminInformationVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Core.ViewModelCollection.Generic;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MultiplayerAdminInformationVM : ViewModel
    {
        public MBBindingList<StringItemWithActionVM> MessageQueue { get; } = new MBBindingList<StringItemWithActionVM>();
    }
}
