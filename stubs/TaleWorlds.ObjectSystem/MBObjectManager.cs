// Stand-in for the object manager: game objects registered by type and string id.
using System;
using System.Collections.Generic;

namespace TaleWorlds.ObjectSystem
{
    public class MBObjectManager
    {
        private readonly Dictionary<Type, Dictionary<string, MBObjectBase>> _objects = new Dictionary<Type, Dictionary<string, MBObjectBase>>();

        private uint _lastId;

        public static MBObjectManager Instance { get; private set; }

        public static MBObjectManager Init()
        {
            Instance = new MBObjectManager();
            return Instance;
        }

        private Dictionary<string, MBObjectBase> RecordsOf(Type type)
        {
            if (!_objects.TryGetValue(type, out Dictionary<string, MBObjectBase> records))
            {
                records = new Dictionary<string, MBObjectBase>();
                _objects[type] = records;
            }
            return records;
        }

        public T RegisterObject<T>(T obj) where T : MBObjectBase
        {
            Dictionary<string, MBObjectBase> records = RecordsOf(typeof(T));
            if (records.ContainsKey(obj.StringId))
            {
                throw new MBIllegalRegisterException();
            }
            obj.Id = new MBGUID(++_lastId);
            obj.IsRegistered = true;
            records[obj.StringId] = obj;
            obj.AfterRegister();
            return obj;
        }

        public void TryRegisterObjectWithoutInitialization(MBObjectBase obj)
        {
            RecordsOf(obj.GetType())[obj.StringId] = obj;
        }

        public T GetObject<T>(string objectName) where T : MBObjectBase
        {
            foreach (KeyValuePair<Type, Dictionary<string, MBObjectBase>> records in _objects)
            {
                if (typeof(T).IsAssignableFrom(records.Key) && records.Value.TryGetValue(objectName, out MBObjectBase obj))
                {
                    return (T)obj;
                }
            }
            return null;
        }

        public List<T> GetObjectTypeList<T>() where T : MBObjectBase
        {
            List<T> list = new List<T>();
            foreach (KeyValuePair<Type, Dictionary<string, MBObjectBase>> records in _objects)
            {
                if (typeof(T).IsAssignableFrom(records.Key))
                {
                    foreach (MBObjectBase obj in records.Value.Values)
                    {
                        list.Add((T)obj);
                    }
                }
            }
            return list;
        }
    }
}
