// Stand-in for what an image shows: its kind and the code of the thing drawn.
namespace TaleWorlds.Core
{
    public class ImageIdentifier
    {
        public ImageIdentifierType ImageTypeCode { get; private set; }

        public string Id { get; private set; }

        public ImageIdentifier(ImageIdentifierType imageType = ImageIdentifierType.Null)
        {
            ImageTypeCode = imageType;
            Id = "";
        }

        public ImageIdentifier(CharacterCode characterCode)
        {
            ImageTypeCode = ImageIdentifierType.Character;
            Id = characterCode.Code;
        }

        public ImageIdentifier(ItemObject itemObject)
        {
            ImageTypeCode = ImageIdentifierType.Item;
            Id = itemObject.StringId;
        }
    }
}
