// Stand-in for the game's MissionAgentTakenDamageVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.DamageFeed
{
    public class MissionAgentTakenDamageVM : ViewModel
    {
        public MBBindingList<MissionAgentTakenDamageItemVM> TakenDamageList { get; } = new MBBindingList<MissionAgentTakenDamageItemVM>();
    }
}
