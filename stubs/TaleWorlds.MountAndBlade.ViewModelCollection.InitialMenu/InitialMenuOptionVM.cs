// Stand-in for the game's initial menu option view model: one entry of the initial screen, named, with the action it runs.
using System;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.InitialMenu
{
    public class InitialMenuOptionVM : ViewModel
    {
        private readonly Action _action;
        private string _nameText;

        public InitialMenuOptionVM(string nameText, Action action)
        {
            _nameText = nameText;
            _action = action;
        }

        public string NameText
        {
            get => _nameText;
            set { if (value != _nameText) { _nameText = value; OnPropertyChangedWithValue(value, "NameText"); } }
        }

        public void ExecuteAction()
        {
            _action?.Invoke();
        }
    }
}
