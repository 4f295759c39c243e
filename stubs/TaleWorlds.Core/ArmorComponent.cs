// Stand-in for an armour item's part: the material types of armour.
namespace TaleWorlds.Core
{
    public class ArmorComponent
    {
        public enum ArmorMaterialTypes : sbyte
        {
        }
    }
}
