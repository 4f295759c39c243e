// Stand-in for the game's SPPersonalKillNotificationItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.Personal
{
    public class SPPersonalKillNotificationItemVM : ViewModel
    {
    }
}
