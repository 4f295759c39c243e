// Stand-in for the game's FacegenListItemVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.FaceGenerator
{
    public class FacegenListItemVM : ViewModel
    {
        private string _imagePath;
        private bool _isSelected;

        public string ImagePath
        {
            get => _imagePath;
            set { if (value != _imagePath) { _imagePath = value; OnPropertyChangedWithValue(value, "ImagePath"); } }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set { if (value != _isSelected) { _isSelected = value; OnPropertyChangedWithValue(value, "IsSelected"); } }
        }

        public void ExecuteAction()
        {
        }
    }
}
