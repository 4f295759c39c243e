// Stand-in for the game's CompassTargetVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.Compass
{
    public class CompassTargetVM : ViewModel
    {
        private string _color;
        private string _color2;
        private string _iconSpriteType;
        private string _letterCode;

        public ImageIdentifierVM Banner { get; } = new ImageIdentifierVM();

        public string Color
        {
            get => _color;
            set { if (value != _color) { _color = value; OnPropertyChangedWithValue(value, "Color"); } }
        }

        public string Color2
        {
            get => _color2;
            set { if (value != _color2) { _color2 = value; OnPropertyChangedWithValue(value, "Color2"); } }
        }

        public string LetterCode
        {
            get => _letterCode;
            set { if (value != _letterCode) { _letterCode = value; OnPropertyChangedWithValue(value, "LetterCode"); } }
        }

        public string IconSpriteType
        {
            get => _iconSpriteType;
            set { if (value != _iconSpriteType) { _iconSpriteType = value; OnPropertyChangedWithValue(value, "IconSpriteType"); } }
        }
    }
}
