// Stand-in for the game's MissionAgentTakenDamageVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.DamageFeed
{
    public class MissionAgentTakenDamageVM : ViewModel
    {
        private MBBindingList<MissionAgentTakenDamageItemVM> _takenDamageList;

        public MissionAgentTakenDamageVM()
        {
            _takenDamageList = new MBBindingList<MissionAgentTakenDamageItemVM>();
        }

        public MBBindingList<MissionAgentTakenDamageItemVM> TakenDamageList
        {
            get => _takenDamageList;
            set { if (value != _takenDamageList) { _takenDamageList = value; OnPropertyChangedWithValue(value, "TakenDamageList"); } }
        }
    }
}
