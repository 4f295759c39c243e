// Stand-in for the object manager kept for old saves: objects by numeric id.
using System.Collections.Generic;

namespace TaleWorlds.ObjectSystem
{
    public class ObsoleteObjectManager
    {
        private readonly Dictionary<uint, MBObjectBase> _objects = new Dictionary<uint, MBObjectBase>();

        public static ObsoleteObjectManager Instance { get; set; }

        public MBObjectBase GetObject(MBGUID id)
        {
            _objects.TryGetValue(id.InternalValue, out MBObjectBase obj);
            return obj;
        }
    }
}
