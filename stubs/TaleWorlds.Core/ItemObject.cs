// Stand-in for an item of the game (weapon, armour, horse, goods): its name and type, category and
// value, the multi-mesh the engine draws for it and its armour part.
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

        public ItemCategory ItemCategory { get; internal set; }

        public int Value { get; internal set; }

        public string MultiMeshName { get; internal set; }

        public ArmorComponent ArmorComponent { get; internal set; }
    }
}
