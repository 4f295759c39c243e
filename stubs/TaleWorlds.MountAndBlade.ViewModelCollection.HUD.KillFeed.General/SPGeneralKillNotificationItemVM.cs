// Stand-in for the game's SPGeneralKillNotificationItemVM, a view model the generated screens bind; they show none of its properties.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.General
{
    public class SPGeneralKillNotificationItemVM : ViewModel
    {
    }
}
