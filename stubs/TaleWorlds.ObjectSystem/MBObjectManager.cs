// Stand-in for the object manager: game objects registered by type and string id, created by the
// game or loaded from the elements of an XML data file (an element's name gives its registered type).
using System;
using System.Collections.Generic;
using System.Xml;

namespace TaleWorlds.ObjectSystem
{
    public class MBObjectManager
    {
        private readonly Dictionary<Type, Dictionary<string, MBObjectBase>> _objects = new Dictionary<Type, Dictionary<string, MBObjectBase>>();

        private readonly Dictionary<string, Type> _typesByElementName = new Dictionary<string, Type>();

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

        /// <summary>
        /// The object takes the next numeric id and is kept under the type and its string id.
        /// </summary>
        private T Keep<T>(Type type, T obj) where T : MBObjectBase
        {
            obj.Id = new MBGUID(++_lastId);
            obj.IsRegistered = true;
            RecordsOf(type)[obj.StringId] = obj;
            return obj;
        }

        public T RegisterObject<T>(T obj) where T : MBObjectBase
        {
            if (RecordsOf(typeof(T)).ContainsKey(obj.StringId))
            {
                throw new MBIllegalRegisterException();
            }
            Keep(typeof(T), obj).AfterRegister();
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

        /// <summary>
        /// A new object of the type under the id; it takes the place of one registered under it.
        /// </summary>
        public T CreateObject<T>(string objectName) where T : MBObjectBase, new()
        {
            T obj = Keep(typeof(T), new T { StringId = objectName });
            obj.AfterRegister();
            return obj;
        }

        public void RegisterType<T>(string classPrefix, string classListPrefix) where T : MBObjectBase
        {
            _typesByElementName[classPrefix] = typeof(T);
        }

        /// <summary>
        /// Each element of the file's root whose name is a registered type's gives the object of
        /// that type under its id (registered when new), which reads the element.
        /// </summary>
        public void LoadXml(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || !_typesByElementName.TryGetValue(node.Name, out Type type))
                {
                    continue;
                }
                string id = node.Attributes["id"].Value;
                if (!RecordsOf(type).TryGetValue(id, out MBObjectBase obj))
                {
                    obj = Keep(type, (MBObjectBase)Activator.CreateInstance(type, id));
                }
                obj.Deserialize(this, node);
            }
        }

        /// <summary>
        /// The object an attribute names as "Type.id", or null when the attribute is missing.
        /// </summary>
        public T ReadObjectReferenceFromXml<T>(string attributeName, XmlNode node) where T : MBObjectBase
        {
            string reference = node.Attributes[attributeName]?.Value;
            return reference == null ? null : GetObject<T>(reference.Substring(reference.IndexOf('.') + 1));
        }
    }
}
