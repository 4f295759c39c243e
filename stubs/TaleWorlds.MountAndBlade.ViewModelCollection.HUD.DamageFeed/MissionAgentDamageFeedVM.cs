// Stand-in for the game's MissionAgentDamageFeedVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.DamageFeed
{
    public class MissionAgentDamageFeedVM : ViewModel
    {
        public MBBindingList<MissionAgentDamageFeedItemVM> FeedList { get; } = new MBBindingList<MissionAgentDamageFeedItemVM>();
    }
}
