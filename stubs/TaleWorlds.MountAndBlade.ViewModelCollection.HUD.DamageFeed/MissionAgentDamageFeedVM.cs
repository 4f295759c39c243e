// Stand-in for the game's MissionAgentDamageFeedVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.DamageFeed
{
    public class MissionAgentDamageFeedVM : ViewModel
    {
        public MBBindingList<MissionAgentDamageFeedItemVM> FeedList { get; } = new MBBindingList<MissionAgentDamageFeedItemVM>();
    }
}
