// Stand-in for the game's MPPersonalKillNotificationVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.Personal
{
    public class MPPersonalKillNotificationVM : ViewModel
    {
        public MBBindingList<MPPersonalKillNotificationItemVM> NotificationList { get; } = new MBBindingList<MPPersonalKillNotificationItemVM>();
    }
}
