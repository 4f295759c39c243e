// Stand-in for the game's MissionAgentTakenDamageVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.DamageFeed
{
    public class MissionAgentTakenDamageVM : ViewModel
    {
        public MBBindingList<MissionAgentTakenDamageItemVM> TakenDamageList { get; } = new MBBindingList<MissionAgentTakenDamageItemVM>();
    }
}
