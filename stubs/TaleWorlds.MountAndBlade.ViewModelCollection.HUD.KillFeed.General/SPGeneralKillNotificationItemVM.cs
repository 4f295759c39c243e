// Stand-in for the game's SPGeneralKillNotificationItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.General
{
    public class SPGeneralKillNotificationItemVM : ViewModel
    {
    }
}
