/*
 * Data types for perk effects. PerkEffectsHolder groups a list of PerkEffect with a PerkTarget.
 * Each PerkEffect fixes a perk type, a driven property, an item with its equipment index, an extra
 * troop and a bonus value when it is constructed.
 */
using System.Collections.Generic;
using TaleWorlds.Core;

namespace TaleWorlds.MountAndBlade
{
    public class PerkEffectsHolder
    {
        public List<PerkEffect> PerkEffects { get; set; }

        public PerkTarget Target { get; set; }

        public PerkEffectsHolder()
        {
            // The list starts empty, but the public setter can replace it.
            PerkEffects = new List<PerkEffect>();
        }
    }


    public class PerkEffect
    {
        public PerkType PerkType { get; }
        public DrivenProperty DrivenProperty { get; }
        public ItemRosterElement NewItem { get; }

        public EquipmentIndex NewItemIndex { get; }

        public BasicCharacterObject ExtraTroop { get; }

        public float Bonus { get; }

        /// <summary>
        /// All properties are get-only, so these values cannot change after construction.
        /// </summary>
        public PerkEffect(PerkType type, DrivenProperty drivenProperty, ItemRosterElement newItem, EquipmentIndex newItemIndex, BasicCharacterObject extraTroop, float bonus)
        {
            this.PerkType = type;
            this.DrivenProperty = drivenProperty;
            this.NewItem = newItem;
            this.NewItemIndex = newItemIndex;
            this.ExtraTroop = extraTroop;
            this.Bonus = bonus;
        }
    }
}
