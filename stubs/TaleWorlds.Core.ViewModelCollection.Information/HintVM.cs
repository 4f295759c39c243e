// Stand-in for the game's HintVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class HintVM : ViewModel
    {
        private bool _isActive;
        private string _text;

        public bool IsActive
        {
            get => _isActive;
            set { if (value != _isActive) { _isActive = value; OnPropertyChangedWithValue(value, "IsActive"); } }
        }

        public string Text
        {
            get => _text;
            set { if (value != _text) { _text = value; OnPropertyChangedWithValue(value, "Text"); } }
        }
    }
}
