// Stand-in for the save system's reader: one value read back as the type it was saved as (see
// SaveContext); game objects are found again in the current game's object manager.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using TaleWorlds.ObjectSystem;
using TaleWorlds.SaveSystem.Definition;

namespace TaleWorlds.SaveSystem
{
    internal class LoadContext
    {
        private readonly DefinitionContext _definitionContext;

        private readonly BinaryReader _reader;

        private LoadContext(DefinitionContext definitionContext, BinaryReader reader)
        {
            _definitionContext = definitionContext;
            _reader = reader;
        }

        public static object Load(DefinitionContext definitionContext, byte[] data, Type type)
        {
            using BinaryReader reader = new BinaryReader(new MemoryStream(data));
            return new LoadContext(definitionContext, reader).Read(type);
        }

        private object Read(Type type)
        {
            if (!type.IsValueType && !_reader.ReadBoolean())
            {
                return null;
            }
            TypeDefinitionBase definition = _definitionContext.GetTypeDefinition(type);
            if (typeof(MBObjectBase).IsAssignableFrom(type))
            {
                string typeName = _reader.ReadString();
                Type objectType = AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(typeName)).First(found => found != null && type.IsAssignableFrom(found));
                MethodInfo getObject = typeof(MBObjectManager).GetMethod(nameof(MBObjectManager.GetObject), new[] { typeof(string) }).MakeGenericMethod(objectType);
                return getObject.Invoke(MBObjectManager.Instance, new object[] { _reader.ReadString() });
            }
            if (definition is BasicTypeDefinition)
            {
                return Convert.ChangeType(_reader.ReadString(), type, CultureInfo.InvariantCulture);
            }
            if (definition is EnumDefinition)
            {
                return Enum.ToObject(type, _reader.ReadInt64());
            }
            if (DefinitionContext.GetContainerType(type, out Type keyType, out Type valueType) is ContainerType containerType)
            {
                int count = _reader.ReadInt32();
                if (containerType == ContainerType.Dictionary)
                {
                    IDictionary dictionary = (IDictionary)Activator.CreateInstance(type);
                    for (int i = 0; i < count; i++)
                    {
                        dictionary.Add(Read(keyType), Read(valueType));
                    }
                    return dictionary;
                }
                Array elements = Array.CreateInstance(keyType, count);
                for (int i = 0; i < count; i++)
                {
                    elements.SetValue(Read(keyType), i);
                }
                return containerType == ContainerType.Array ? elements : Activator.CreateInstance(type, elements);
            }
            // A saveable class is read as the class its save id names, which may derive from the type.
            TypeDefinition typeDefinition = (TypeDefinition)_definitionContext.TryGetTypeDefinition(SaveId.ReadSaveIdFrom(new Definition.StringReader(_reader.ReadString())));
            object target = RuntimeHelpers.GetUninitializedObject(typeDefinition.Type);
            for (int i = _reader.ReadInt32(); i > 0; i--)
            {
                PropertyDefinition property = typeDefinition.GetPropertyDefinitionWithId(ReadMemberId());
                property.PropertyInfo.SetValue(target, Read(property.GetMemberType()));
            }
            for (int i = _reader.ReadInt32(); i > 0; i--)
            {
                FieldDefinition field = typeDefinition.GetFieldDefinitionWithId(ReadMemberId());
                field.FieldInfo.SetValue(target, Read(field.GetMemberType()));
            }
            return target;
        }

        private MemberTypeId ReadMemberId()
        {
            return new MemberTypeId(_reader.ReadByte(), _reader.ReadInt16());
        }
    }
}
