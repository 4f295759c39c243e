// Stand-in for the game's StringItemWithActionVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Generic
{
    public class StringItemWithActionVM : ViewModel
    {
        private string _actionText;

        public string ActionText
        {
            get => _actionText;
            set { if (value != _actionText) { _actionText = value; OnPropertyChangedWithValue(value, "ActionText"); } }
        }

        public void ExecuteAction()
        {
        }
    }
}
