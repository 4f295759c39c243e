// Stand-in for the save system's writer: one value written as the save definitions describe its
// type (LoadContext reads it back as the same declared type).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using TaleWorlds.ObjectSystem;
using TaleWorlds.SaveSystem.Definition;

namespace TaleWorlds.SaveSystem
{
    internal class SaveContext
    {
        private readonly DefinitionContext _definitionContext;

        private readonly BinaryWriter _writer;

        private SaveContext(DefinitionContext definitionContext, BinaryWriter writer)
        {
            _definitionContext = definitionContext;
            _writer = writer;
        }

        public static byte[] Save(DefinitionContext definitionContext, object value, Type type)
        {
            using MemoryStream stream = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                new SaveContext(definitionContext, writer).Write(value, type);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// A value of a reference type starts with whether it is there. A game object is its type's
        /// name and its string id; a basic type or an enum its value; a saveable class or struct its
        /// save id, then each saved property's and field's id and value (read by the members'
        /// generated readers where there are some); a list, array, queue or dictionary its count,
        /// then its elements (keys and values). Any other type cannot be saved.
        /// </summary>
        private void Write(object value, Type type)
        {
            if (!type.IsValueType)
            {
                _writer.Write(value != null);
                if (value == null)
                {
                    return;
                }
                type = value.GetType();
            }
            TypeDefinitionBase definition = _definitionContext.GetTypeDefinition(type);
            if (value is MBObjectBase gameObject)
            {
                _writer.Write(type.FullName);
                _writer.Write(gameObject.StringId);
            }
            else if (definition is BasicTypeDefinition)
            {
                _writer.Write(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            else if (definition is EnumDefinition)
            {
                _writer.Write(Convert.ToInt64(value));
            }
            else if (definition is TypeDefinition typeDefinition)
            {
                _writer.Write(typeDefinition.SaveId.GetStringId());
                _writer.Write(typeDefinition.PropertyDefinitions.Count);
                foreach (PropertyDefinition property in typeDefinition.PropertyDefinitions)
                {
                    WriteMember(property, value);
                }
                _writer.Write(typeDefinition.FieldDefinitions.Count);
                foreach (FieldDefinition field in typeDefinition.FieldDefinitions)
                {
                    WriteMember(field, value);
                }
            }
            else if (DefinitionContext.GetContainerType(type, out Type keyType, out Type valueType) != null)
            {
                _writer.Write(((ICollection)value).Count);
                if (value is IDictionary dictionary)
                {
                    foreach (DictionaryEntry entry in dictionary)
                    {
                        Write(entry.Key, keyType);
                        Write(entry.Value, valueType);
                    }
                }
                else
                {
                    foreach (object element in (IEnumerable)value)
                    {
                        Write(element, keyType);
                    }
                }
            }
            else
            {
                throw new NotSupportedException("The save definitions do not define " + type);
            }
        }

        private void WriteMember(MemberDefinition member, object target)
        {
            _writer.Write(member.Id.TypeLevel);
            _writer.Write(member.Id.LocalSaveId);
            Write(member.GetValue(target), member.GetMemberType());
        }
    }
}
