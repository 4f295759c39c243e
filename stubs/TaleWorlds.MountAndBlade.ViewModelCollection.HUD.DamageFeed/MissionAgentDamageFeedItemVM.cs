// Stand-in for the game's MissionAgentDamageFeedItemVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.DamageFeed
{
    public class MissionAgentDamageFeedItemVM : ViewModel
    {
        private string _feedText;

        public string FeedText
        {
            get => _feedText;
            set { if (value != _feedText) { _feedText = value; OnPropertyChangedWithValue(value, "FeedText"); } }
        }

        public void ExecuteRemove()
        {
        }
    }
}
