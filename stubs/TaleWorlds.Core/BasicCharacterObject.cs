// Stand-in for the base of every character: name, hero and female flags, level, the formation it
// fights in and its equipment sets (taken from its equipment roster when it loads).
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class BasicCharacterObject : MBObjectBase
    {
        private MBEquipmentRoster _equipmentRoster = new MBEquipmentRoster();

        private List<Equipment> _equipments = new List<Equipment>();

        public virtual TextObject Name { get; set; }

        public virtual bool IsHero { get; set; }

        public virtual bool IsFemale { get; set; }

        public virtual int Level { get; set; }

        public FormationClass DefaultFormationClass { get; set; }

        public IReadOnlyList<Equipment> AllEquipments
        {
            get { return _equipments; }
        }

        /// <summary>
        /// The first battle equipment set (an empty one for a character that has none).
        /// </summary>
        public Equipment Equipment
        {
            get { return _equipments.FirstOrDefault(equipment => !equipment.IsCivilian) ?? new Equipment(); }
        }

        public BasicCharacterObject(string stringId) : base(stringId)
        {
        }

        public virtual FormationClass GetFormationClass()
        {
            return DefaultFormationClass;
        }

        /// <summary>
        /// The character's equipment sets become those of the character's equipment roster.
        /// </summary>
        public void InitializeEquipmentsOnLoad(BasicCharacterObject character)
        {
            _equipments = character._equipmentRoster.AllEquipments.ToList();
        }

        internal void AddEquipment(Equipment equipment)
        {
            _equipmentRoster.AddEquipment(equipment);
            InitializeEquipmentsOnLoad(this);
        }
    }
}
