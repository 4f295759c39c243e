// Stand-in for a character's equipment roster: its battle and civilian equipment sets.
using System.Collections.Generic;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class MBEquipmentRoster : MBObjectBase
    {
        private List<Equipment> _equipments = new List<Equipment>();

        public IReadOnlyList<Equipment> AllEquipments
        {
            get { return _equipments; }
        }

        internal void AddEquipment(Equipment equipment)
        {
            _equipments.Add(equipment);
        }
    }
}
