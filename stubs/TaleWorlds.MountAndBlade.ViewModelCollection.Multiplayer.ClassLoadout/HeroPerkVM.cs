// Stand-in for the game's HeroPerkVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class HeroPerkVM : ViewModel
    {
        private string _iconType;
        private string _name;

        public MBBindingList<MPPerkVM> CandidatePerks { get; } = new MBBindingList<MPPerkVM>();

        public BasicTooltipViewModel Hint { get; } = new BasicTooltipViewModel();

        public string IconType
        {
            get => _iconType;
            set { if (value != _iconType) { _iconType = value; OnPropertyChangedWithValue(value, "IconType"); } }
        }

        public string Name
        {
            get => _name;
            set { if (value != _name) { _name = value; OnPropertyChangedWithValue(value, "Name"); } }
        }
    }
}
