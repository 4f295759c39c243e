/*
 * Kinds of image source; Null is 0, so a default-initialized value reads as Null.
 */
using TaleWorlds.Library;

namespace TaleWorlds.Core
{
    public enum ImageIdentifierType
    {
        Null,
        Item,
        CraftingPiece,
        BannerCode,
        MultiplayerAvatar,
        Character,
        BannerCodeNineGrid
    }
}
