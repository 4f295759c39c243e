/*
 * Builds a saveable class or struct's list of saved members by reflection. The constructor walks
 * from the type up its base chain and records each property and field marked with a saveable
 * attribute. Each member is stored under a MemberTypeId made of its declaring level and its local
 * id, and both lists are then sorted. Lookups by MemberTypeId scan those lists.
 * CollectObjectsMethod stays null until InitializeForAutoGeneration sets it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// A class or struct marked saveable, with the saved members it and its base classes declare.
	/// </summary>
	public class TypeDefinition : TypeDefinitionBase
	{
		/// <summary>
		/// DeclaredOnly makes each level yield just its own members, so an inherited member is
		/// found once, at the level that declares it, and private members of base classes are still
		/// reached.
		/// </summary>
		private const BindingFlags DeclaredMembers = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		private readonly List<PropertyDefinition> _properties = new List<PropertyDefinition>();

		private readonly List<FieldDefinition> _fields = new List<FieldDefinition>();

		public CollectObjectsDelegate CollectObjectsMethod { get; private set; }

		public IReadOnlyList<PropertyDefinition> PropertyDefinitions
		{
			get { return _properties; }
		}

		public IReadOnlyList<FieldDefinition> FieldDefinitions
		{
			get { return _fields; }
		}

		public TypeDefinition(Type type, int saveId) : base(type, new TypeSaveId(saveId))
		{
			for (Type level = type; level != null; level = level.BaseType)
			{
				// Computed per level rather than once, so a member declared in a base class gets
				// the base's smaller level.
				byte typeLevel = GetTypeLevel(level);
				foreach (PropertyInfo property in level.GetProperties(DeclaredMembers))
				{
					SaveablePropertyAttribute attribute = property.GetCustomAttribute<SaveablePropertyAttribute>(false);
					if (attribute != null)
					{
						_properties.Add(new PropertyDefinition(property, new MemberTypeId(typeLevel, attribute.LocalSaveId)));
					}
				}
				foreach (FieldInfo field in level.GetFields(DeclaredMembers))
				{
					SaveableFieldAttribute attribute = field.GetCustomAttribute<SaveableFieldAttribute>(false);
					if (attribute != null)
					{
						_fields.Add(new FieldDefinition(field, new MemberTypeId(typeLevel, attribute.LocalSaveId)));
					}
				}
			}
			// Orders by level, then by local id, so a base member (1, 5) comes before a derived
			// one (2, 1).
			_properties.Sort((a, b) => Compare(a.Id, b.Id));
			_fields.Sort((a, b) => Compare(a.Id, b.Id));
		}

		/// <summary>
		/// System.Object is level 1, each derived class one more.
		/// </summary>
		internal static byte GetTypeLevel(Type type)
		{
			byte level = 1;
			// Counts the base classes: for C derived from B derived from Object, B and Object add
			// 2, giving 3.
			for (Type baseType = type.BaseType; baseType != null; baseType = baseType.BaseType)
			{
				level++;
			}
			return level;
		}

		private static int Compare(MemberTypeId a, MemberTypeId b)
		{
			return a.TypeLevel != b.TypeLevel ? a.TypeLevel.CompareTo(b.TypeLevel) : a.LocalSaveId.CompareTo(b.LocalSaveId);
		}

		/// <summary>
		/// Null when the type saves no property under that id.
		/// </summary>
		public PropertyDefinition GetPropertyDefinitionWithId(MemberTypeId id)
		{
			return _properties.Find(property => property.Id.Equals(id));
		}

		/// <summary>
		/// Null when the type saves no field under that id.
		/// </summary>
		public FieldDefinition GetFieldDefinitionWithId(MemberTypeId id)
		{
			return _fields.Find(field => field.Id.Equals(id));
		}

		public void InitializeForAutoGeneration(CollectObjectsDelegate collectObjectsDelegate)
		{
			CollectObjectsMethod = collectObjectsDelegate;
		}
	}
}
