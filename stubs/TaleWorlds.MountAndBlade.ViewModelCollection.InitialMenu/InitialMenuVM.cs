// Stand-in for the game's InitialMenuVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.InitialMenu
{
    public class InitialMenuVM : ViewModel
    {
        private string _downloadingText;
        private bool _isDownloadingContent;
        private bool _isProfileSelectionEnabled;
        private MBBindingList<InitialMenuOptionVM> _menuOptions;
        private string _profileName;

        public InitialMenuVM()
        {
            _menuOptions = new MBBindingList<InitialMenuOptionVM>();
        }

        public string DownloadingText
        {
            get => _downloadingText;
            set { if (value != _downloadingText) { _downloadingText = value; OnPropertyChangedWithValue(value, "DownloadingText"); } }
        }

        public bool IsDownloadingContent
        {
            get => _isDownloadingContent;
            set { if (value != _isDownloadingContent) { _isDownloadingContent = value; OnPropertyChangedWithValue(value, "IsDownloadingContent"); } }
        }

        public bool IsProfileSelectionEnabled
        {
            get => _isProfileSelectionEnabled;
            set { if (value != _isProfileSelectionEnabled) { _isProfileSelectionEnabled = value; OnPropertyChangedWithValue(value, "IsProfileSelectionEnabled"); } }
        }

        public MBBindingList<InitialMenuOptionVM> MenuOptions
        {
            get => _menuOptions;
            set { if (value != _menuOptions) { _menuOptions = value; OnPropertyChangedWithValue(value, "MenuOptions"); } }
        }

        public string ProfileName
        {
            get => _profileName;
            set { if (value != _profileName) { _profileName = value; OnPropertyChangedWithValue(value, "ProfileName"); } }
        }
    }
}
