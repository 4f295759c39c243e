// Stand-in for a set of integer values keyed by game objects (skills, attributes, ...).
using System.Collections.Generic;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class PropertyOwner<T> : MBObjectBase where T : MBObjectBase
    {
        private readonly Dictionary<T, int> _attributes = new Dictionary<T, int>();

        public PropertyOwner()
        {
        }

        public PropertyOwner(PropertyOwner<T> propertyOwner)
        {
            foreach (KeyValuePair<T, int> attribute in propertyOwner._attributes)
            {
                _attributes[attribute.Key] = attribute.Value;
            }
        }

        public override void Initialize()
        {
            base.Initialize();
            _attributes.Clear();
        }

        public void SetPropertyValue(T attribute, int value)
        {
            _attributes[attribute] = value;
        }

        public int GetPropertyValue(T attribute)
        {
            _attributes.TryGetValue(attribute, out int value);
            return value;
        }
    }
}
