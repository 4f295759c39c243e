// Stand-in for the game's HeroPerkVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class HeroPerkVM : ViewModel
    {
        private MBBindingList<MPPerkVM> _candidatePerks;
        private BasicTooltipViewModel _hint;
        private string _iconType;
        private string _name;

        public HeroPerkVM()
        {
            _candidatePerks = new MBBindingList<MPPerkVM>();
            _hint = new BasicTooltipViewModel();
        }

        public MBBindingList<MPPerkVM> CandidatePerks
        {
            get => _candidatePerks;
            set { if (value != _candidatePerks) { _candidatePerks = value; OnPropertyChangedWithValue(value, "CandidatePerks"); } }
        }

        public BasicTooltipViewModel Hint
        {
            get => _hint;
            set { if (value != _hint) { _hint = value; OnPropertyChangedWithValue(value, "Hint"); } }
        }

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
