/*
 * Records a troop's replacement unit (its skills, name and equipment) and later writes those
 * values back into the game's character objects. The constructor takes a snapshot from the updated
 * character, and the twelve numbered properties let the campaign save system persist that
 * snapshot. Update then rebuilds the new unit's skills, renames it, sets its level from the base
 * unit's, copies equipment slot by slot into its battle sets and makes it the base unit's only
 * upgrade target. Reflection is used for the skills, the upgrade targets and the equipment roster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.ObjectSystem;
using TaleWorlds.SaveSystem;

namespace RegimentOfRenown
{
    class UpgradedCharacter
    {
        private CharacterObject _base_unit;
        private CharacterObject _new_unit;
        private Equipment _equimpent;
        private int _athletics;
        private int _riding;
        private int _one_hand;
        private int _two_hand;
        private int _polearm;
        private int _bow;
        private int _throwing;
        private int _crossbow;
        private string _name;


        /// <summary>
        /// Reads the eight combat skills, name and equipment from updated once, so later changes to
        /// updated do not reach these fields until Update writes them back.
        /// </summary>
        public UpgradedCharacter(CharacterObject orginal, CharacterObject updated)
        {
            _base_unit = orginal;
            _new_unit = updated;
            _equimpent = updated.Equipment;
            _name = updated.Name.ToString();
            _athletics = updated.GetSkillValue(DefaultSkills.Athletics);
            _riding = updated.GetSkillValue(DefaultSkills.Riding);
            _one_hand = updated.GetSkillValue(DefaultSkills.OneHanded);
            _two_hand = updated.GetSkillValue(DefaultSkills.TwoHanded);
            _polearm = updated.GetSkillValue(DefaultSkills.Polearm);
            _bow = updated.GetSkillValue(DefaultSkills.Bow);
            _throwing = updated.GetSkillValue(DefaultSkills.Throwing);
            _crossbow = updated.GetSkillValue(DefaultSkills.Crossbow);
         }


        /// <summary>
        /// The numbers identify each value in saved games; changing or reusing one would stop older
        /// saves from matching their properties.
        /// </summary>
        [SaveableProperty(1)]
        public CharacterObject BaseUnit { get => _base_unit; set => _base_unit = value; }
        [SaveableProperty(2)]
        public CharacterObject UpgradedUnit { get => _new_unit; set => _new_unit = value; }
        [SaveableProperty(3)]
        public Equipment Equipment { get => _equimpent; set => _equimpent = value; }
        [SaveableProperty(4)]
        public int Athletics { get => _athletics; set => _athletics = value; }
        [SaveableProperty(5)]
        public int Riding { get => _riding; set => _riding = value; }
        [SaveableProperty(6)]
        public int OneHand { get => _one_hand; set => _one_hand = value; }
        [SaveableProperty(7)]
        public int TwoHand { get => _two_hand; set => _two_hand = value; }
        [SaveableProperty(8)]
        public int Polearm { get => _polearm; set => _polearm = value; }
        [SaveableProperty(9)]
        public int Bow { get => _bow; set => _bow = value; }
        [SaveableProperty(10)]
        public int Throwing { get => _throwing; set => _throwing = value; }
        [SaveableProperty(11)]
        public int Crossbow { get => _crossbow; set => _crossbow = value; }
        [SaveableProperty(12)]
        public string Name { get => _name; set => _name = value; }




        public void Update()
        {
            // Skills are set on a new MBCharacterSkills object created under the new unit's
            // StringId, and the reflected CharacterSkills field is pointed at it.
            MBCharacterSkills newSkills =
            MBObjectManager.Instance.CreateObject<MBCharacterSkills>(this._new_unit.StringId);

            newSkills.Skills.SetPropertyValue(DefaultSkills.Crossbow, Crossbow);
            newSkills.Skills.SetPropertyValue(DefaultSkills.Bow, Bow);
            newSkills.Skills.SetPropertyValue(DefaultSkills.Throwing, Throwing);
            newSkills.Skills.SetPropertyValue(DefaultSkills.OneHanded, OneHand);
            newSkills.Skills.SetPropertyValue(DefaultSkills.TwoHanded, TwoHand);
            newSkills.Skills.SetPropertyValue(DefaultSkills.Polearm, Polearm);
            newSkills.Skills.SetPropertyValue(DefaultSkills.Athletics, Athletics);
            newSkills.Skills.SetPropertyValue(DefaultSkills.Riding, Riding);
            FieldInfo characterSkills = this._new_unit.GetType().GetField("CharacterSkills", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
 
            // If no CharacterSkills field is found, the skills are not applied, but the name,
            // level, equipment and upgrade target below still change.
            if (null != characterSkills)
            {
                characterSkills.SetValue(this._new_unit, newSkills);
            }
            this._new_unit.Name = new TaleWorlds.Localization.TextObject(_name);
            // Example: a base unit at level 16 gives a new unit at level 21.
            this._new_unit.Level = _base_unit.Level + 5; 


            // Eleven slots: the four weapon slots, the five armour slots and the two horse slots.
            EquipmentIndex[] allSlots = new EquipmentIndex[]
                {
                EquipmentIndex.Weapon0,
                EquipmentIndex.Weapon1,
                EquipmentIndex.Weapon2,
                EquipmentIndex.Weapon3,
                EquipmentIndex.Head,
                EquipmentIndex.Cape,
                EquipmentIndex.Body,
                EquipmentIndex.Gloves,
                EquipmentIndex.Leg,
                EquipmentIndex.Horse,
                EquipmentIndex.HorseHarness
                };
            foreach (var slot in allSlots)
            {
                // Covers at most the first three battle equipment sets, limited to the ones the
                // character has.
                for (int j = 0; j < Math.Min(3, this._new_unit.AllEquipments.Count(x => !x.IsCivilian)); j++)
                {
                    // Each call rebuilds the whole equipment roster, so this runs up to 11 slots × 3
                    // sets = 33 rebuilds. An empty stored slot gives a null item, which clears
                    // that slot.
                    this.ChangeUnitEquipment((int)slot, this._new_unit, this._equimpent.GetEquipmentFromSlot(slot).Item, j, false);
                }
            }
            // Replaces the base unit's upgrade targets with one entry, so any targets it had
            // before are dropped.
            CharacterObject[] upgradeTargets = {this._new_unit };
            typeof(CharacterObject).GetProperty("UpgradeTargets").SetValue(this._base_unit, upgradeTargets, null);
        }
    







       /// <summary>
       /// set indexes the battle sets (or the civilian sets when isCivilian is true) in the order
       /// AllEquipments gives them; a set beyond that count throws.
       /// </summary>
       private void ChangeUnitEquipment(int slot, CharacterObject character, ItemObject item, int set, bool isCivilian = false)
       {
           var civilisiation = character.AllEquipments.Where(x => x.IsCivilian).ToList();
           var battle = character.AllEquipments.Where(x => x.IsCivilian == false).ToList();
            // default(EquipmentElement) stands for an empty slot.
            EquipmentElement equipmentElement = ((item != null) ? new EquipmentElement(item, null) : default(EquipmentElement));
            if (isCivilian)
            {
                civilisiation[set][slot] = equipmentElement;
            }
           else
            {
                battle[set][slot] = equipmentElement;
            }
           // The rebuilt list puts every battle set before every civilian set, so sets that were
           // interleaved in AllEquipments come back in this order.
           battle.AddRange(civilisiation);
            UpdateSelectedUnitEquipment(character, battle);
        }

        /// <summary>
        /// Swaps in a new MBEquipmentRoster whose private _equipments list is the given list, then
        /// sets the character's private _equipmentRoster to it and lets the character reload its
        /// equipment from that roster.
        /// </summary>
        private void UpdateSelectedUnitEquipment(CharacterObject character, List<Equipment> equipments)
       {
            MBEquipmentRoster newRoster = new MBEquipmentRoster();
            ((FieldInfo)GetInstanceField<MBEquipmentRoster>(newRoster, "_equipments")).SetValue(newRoster, equipments);
            ((FieldInfo)GetInstanceField<BasicCharacterObject>(character, "_equipmentRoster")).SetValue(character, newRoster);
            // Called after the roster swap so the character's equipment is rebuilt from the new
            // list.
            character.InitializeEquipmentsOnLoad(character);
        }

        /// <summary>
        /// Returns the FieldInfo for fieldName on T, not the field's value, which is why callers
        /// cast the result and call SetValue on it; Type.GetField returns null when no field with
        /// that name exists.
        /// </summary>
        internal static object GetInstanceField<T>(T instance, String fieldName)
        {
            BindingFlags bindFlags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            return typeof(T).GetField(fieldName, bindFlags);
        }
    }



}
