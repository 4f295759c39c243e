// Stand-in for the game's InputKeyItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Input
{
    public class InputKeyItemVM : ViewModel
    {
        private bool _isVisible;
        private string _keyID;
        private string _keyName;

        public bool IsVisible
        {
            get => _isVisible;
            set { if (value != _isVisible) { _isVisible = value; OnPropertyChangedWithValue(value, "IsVisible"); } }
        }

        public string KeyID
        {
            get => _keyID;
            set { if (value != _keyID) { _keyID = value; OnPropertyChangedWithValue(value, "KeyID"); } }
        }

        public string KeyName
        {
            get => _keyName;
            set { if (value != _keyName) { _keyName = value; OnPropertyChangedWithValue(value, "KeyName"); } }
        }
    }
}
