// Stand-in for the slots of a character's equipment.
namespace TaleWorlds.Core
{
    public enum EquipmentIndex
    {
    }
}
