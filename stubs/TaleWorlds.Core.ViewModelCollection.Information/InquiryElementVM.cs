// Stand-in for the game's InquiryElementVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class InquiryElementVM : ViewModel
    {
        private bool _hasVisuals;
        private bool _isEnabled;
        private bool _isSelected;
        private string _text;

        public bool HasVisuals
        {
            get => _hasVisuals;
            set { if (value != _hasVisuals) { _hasVisuals = value; OnPropertyChangedWithValue(value, "HasVisuals"); } }
        }

        public HintViewModel Hint { get; } = new HintViewModel();

        public ImageIdentifierVM ImageIdentifier { get; } = new ImageIdentifierVM();

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set { if (value != _isSelected) { _isSelected = value; OnPropertyChangedWithValue(value, "IsSelected"); } }
        }

        public string Text
        {
            get => _text;
            set { if (value != _text) { _text = value; OnPropertyChangedWithValue(value, "Text"); } }
        }
    }
}
