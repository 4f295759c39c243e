// Stand-in for the game's MissionAgentTakenDamageItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.DamageFeed
{
    public class MissionAgentTakenDamageItemVM : ViewModel
    {
    }
}
