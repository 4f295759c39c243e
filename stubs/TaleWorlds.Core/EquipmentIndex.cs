// Stand-in for the slots of a character's equipment: four weapons, the armour pieces, the mount.
namespace TaleWorlds.Core
{
    public enum EquipmentIndex
    {
        None = -1,
        WeaponItemBeginSlot = 0,
        Weapon0 = 0,
        Weapon1,
        Weapon2,
        Weapon3,
        Head,
        Body,
        Leg,
        Gloves,
        Cape,
        Horse,
        HorseHarness,
        NumEquipmentSetSlots
    }
}
