// Stand-in for the game's MPGeneralKillNotificationVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.General
{
    public class MPGeneralKillNotificationVM : ViewModel
    {
        public MBBindingList<MPGeneralKillNotificationItemVM> NotificationList { get; } = new MBBindingList<MPGeneralKillNotificationItemVM>();
    }
}
