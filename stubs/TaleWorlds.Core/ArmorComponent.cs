// Stand-in for an armour item's part: the material types of armour and how much hair and beard
// the piece covers.
namespace TaleWorlds.Core
{
    public class ArmorComponent
    {
        public enum ArmorMaterialTypes : sbyte
        {
        }

        public enum HairCoverTypes
        {
            None,
            All
        }

        public enum BeardCoverTypes
        {
            None,
            All
        }

        public ArmorComponent(HairCoverTypes hairCoverType, BeardCoverTypes beardCoverType)
        {
            HairCoverType = hairCoverType;
            BeardCoverType = beardCoverType;
        }

        public HairCoverTypes HairCoverType { get; private set; }

        public BeardCoverTypes BeardCoverType { get; private set; }
    }
}
