// Stand-in for the game's MissionAgentDamageFeedVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.DamageFeed
{
    public class MissionAgentDamageFeedVM : ViewModel
    {
        private MBBindingList<MissionAgentDamageFeedItemVM> _feedList;

        public MissionAgentDamageFeedVM()
        {
            _feedList = new MBBindingList<MissionAgentDamageFeedItemVM>();
        }

        public MBBindingList<MissionAgentDamageFeedItemVM> FeedList
        {
            get => _feedList;
            set { if (value != _feedList) { _feedList = value; OnPropertyChangedWithValue(value, "FeedList"); } }
        }
    }
}
