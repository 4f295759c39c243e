// Stand-in for the game's MPChatLineVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MPChatLineVM : ViewModel
    {
        private float _alpha;
        private string _chatLine;
        private Color _color;

        public float Alpha
        {
            get => _alpha;
            set { if (value != _alpha) { _alpha = value; OnPropertyChangedWithValue(value, "Alpha"); } }
        }

        public string ChatLine
        {
            get => _chatLine;
            set { if (value != _chatLine) { _chatLine = value; OnPropertyChangedWithValue(value, "ChatLine"); } }
        }

        public Color Color
        {
            get => _color;
            set { if (!Equals(value, _color)) { _color = value; OnPropertyChangedWithValue(value, "Color"); } }
        }
    }
}
