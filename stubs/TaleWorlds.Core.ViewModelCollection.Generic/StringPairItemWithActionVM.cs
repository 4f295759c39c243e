// Stand-in for the game's StringPairItemWithActionVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using System;
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Generic
{
    public class StringPairItemWithActionVM : ViewModel
    {
        private string _definition;
        private bool _isEnabled;
        private string _value;
        private readonly Action<StringPairItemWithActionVM> _onAction;

        public StringPairItemWithActionVM(Action<StringPairItemWithActionVM> onAction = null)
        {
            _onAction = onAction;
        }

        public string Definition
        {
            get => _definition;
            set { if (value != _definition) { _definition = value; OnPropertyChangedWithValue(value, "Definition"); } }
        }

        public HintViewModel Hint { get; } = new HintViewModel();

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public string Value
        {
            get => _value;
            set { if (value != _value) { _value = value; OnPropertyChangedWithValue(value, "Value"); } }
        }

        public void ExecuteAction()
        {
            _onAction?.Invoke(this);
        }
    }
}
