// Stand-in for the game's image identifier view model: which image a screen shows (kind, id and extra arguments).
using TaleWorlds.Library;

namespace TaleWorlds.Core
{
    public class ImageIdentifierVM : ViewModel
    {
        private string _additionalArgs;
        private string _id;
        private int _imageTypeCode;

        public ImageIdentifierVM(ImageIdentifierType imageType = ImageIdentifierType.Null)
        {
            _imageTypeCode = (int)imageType;
        }

        public ImageIdentifierVM(CharacterCode characterCode)
        {
            _imageTypeCode = (int)ImageIdentifierType.Character;
            _id = characterCode.Code;
        }

        public string AdditionalArgs
        {
            get => _additionalArgs;
            set { if (value != _additionalArgs) { _additionalArgs = value; OnPropertyChangedWithValue(value, "AdditionalArgs"); } }
        }

        public string Id
        {
            get => _id;
            set { if (value != _id) { _id = value; OnPropertyChangedWithValue(value, "Id"); } }
        }

        public int ImageTypeCode
        {
            get => _imageTypeCode;
            set { if (value != _imageTypeCode) { _imageTypeCode = value; OnPropertyChangedWithValue(value, "ImageTypeCode"); } }
        }
    }
}
