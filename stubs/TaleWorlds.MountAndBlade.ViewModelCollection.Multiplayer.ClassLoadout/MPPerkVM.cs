// Stand-in for the game's MPPerkVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class MPPerkVM : ViewModel
    {
        private string _iconType;
        private bool _isSelectable;
        private string _name;

        public HintViewModel Hint { get; } = new HintViewModel();

        public string IconType
        {
            get => _iconType;
            set { if (value != _iconType) { _iconType = value; OnPropertyChangedWithValue(value, "IconType"); } }
        }

        public bool IsSelectable
        {
            get => _isSelectable;
            set { if (value != _isSelectable) { _isSelectable = value; OnPropertyChangedWithValue(value, "IsSelectable"); } }
        }

        public string Name
        {
            get => _name;
            set { if (value != _name) { _name = value; OnPropertyChangedWithValue(value, "Name"); } }
        }

        public void ExecuteSelectPerk()
        {
        }
    }
}
