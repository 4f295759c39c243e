// Stand-in for the game's MissionMainAgentCheerBarkControllerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD
{
    public class MissionMainAgentCheerBarkControllerVM : ViewModel
    {
        private bool _isActive;
        private bool _isNodesCategories;

        public bool IsActive
        {
            get => _isActive;
            set { if (value != _isActive) { _isActive = value; OnPropertyChangedWithValue(value, "IsActive"); } }
        }

        public bool IsNodesCategories
        {
            get => _isNodesCategories;
            set { if (value != _isNodesCategories) { _isNodesCategories = value; OnPropertyChangedWithValue(value, "IsNodesCategories"); } }
        }

        public MBBindingList<CheerBarkNodeItemVM> Nodes { get; } = new MBBindingList<CheerBarkNodeItemVM>();
    }
}
