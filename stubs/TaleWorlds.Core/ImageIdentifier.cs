// Stand-in for what an image shows (nothing, a character or an item); the stand-in renderer draws
// no images.
namespace TaleWorlds.Core
{
    public class ImageIdentifier
    {
        public ImageIdentifier(ImageIdentifierType imageType = ImageIdentifierType.Null)
        {
        }

        public ImageIdentifier(CharacterCode characterCode)
        {
        }

        public ImageIdentifier(ItemObject itemObject)
        {
        }
    }
}
