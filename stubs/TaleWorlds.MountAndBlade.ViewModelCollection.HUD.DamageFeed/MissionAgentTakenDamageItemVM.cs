// Stand-in for the game's MissionAgentTakenDamageItemVM, a view model the generated screens bind; they show none of its properties.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.DamageFeed
{
    public class MissionAgentTakenDamageItemVM : ViewModel
    {
    }
}
