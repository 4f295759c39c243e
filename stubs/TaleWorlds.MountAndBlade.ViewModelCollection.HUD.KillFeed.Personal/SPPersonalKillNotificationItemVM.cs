// Stand-in for the game's SPPersonalKillNotificationItemVM, a view model the generated screens bind; they show none of its properties.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.Personal
{
    public class SPPersonalKillNotificationItemVM : ViewModel
    {
    }
}
