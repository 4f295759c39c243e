// Stand-in for an item of the game (weapon, armour, horse, goods): its name and type.
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class ItemObject : MBObjectBase
    {
        public enum ItemTypeEnum
        {
            Invalid,
            Horse,
            OneHandedWeapon,
            TwoHandedWeapon,
            Polearm,
            Arrows,
            Bolts,
            Shield,
            Bow,
            Crossbow,
            Thrown,
            HeadArmor,
            BodyArmor,
            LegArmor,
            HandArmor,
            Pistol,
            Musket,
            Bullets,
            Cape,
            HorseHarness
        }

        public TextObject Name { get; internal set; }

        public ItemTypeEnum Type { get; internal set; }
    }
}
