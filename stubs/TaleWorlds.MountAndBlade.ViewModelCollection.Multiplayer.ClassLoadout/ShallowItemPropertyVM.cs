// Stand-in for the game's ShallowItemPropertyVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class ShallowItemPropertyVM : ViewModel
    {
        private string _nameText;
        private int _permille;
        private int _value;

        public string NameText
        {
            get => _nameText;
            set { if (value != _nameText) { _nameText = value; OnPropertyChangedWithValue(value, "NameText"); } }
        }

        public int Permille
        {
            get => _permille;
            set { if (value != _permille) { _permille = value; OnPropertyChangedWithValue(value, "Permille"); } }
        }

        public int Value
        {
            get => _value;
            set { if (value != _value) { _value = value; OnPropertyChangedWithValue(value, "Value"); } }
        }
    }
}
