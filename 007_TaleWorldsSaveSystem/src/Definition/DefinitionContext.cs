using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// The types the save system knows, by type and by save id: the basic types, then what
	/// FillWithCurrentTypes finds in the added assemblies.
	/// </summary>
	public class DefinitionContext
	{
		private static readonly Type[] BasicTypes = { typeof(bool), typeof(char), typeof(sbyte), typeof(byte), typeof(short), typeof(ushort), typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(string) };

		private readonly List<Assembly> _assemblies = new List<Assembly>();

		private readonly Dictionary<Type, TypeDefinitionBase> _definitionsByType = new Dictionary<Type, TypeDefinitionBase>();

		private readonly Dictionary<SaveId, TypeDefinitionBase> _definitionsById = new Dictionary<SaveId, TypeDefinitionBase>();

		/// <summary>
		/// The basic types take the save ids 1, 2, ... in the order of BasicTypes.
		/// </summary>
		public DefinitionContext()
		{
			for (int i = 0; i < BasicTypes.Length; i++)
			{
				AddTypeDefinition(new BasicTypeDefinition(BasicTypes[i], i + 1));
			}
		}

		public void AddAssembly(Assembly assembly)
		{
			if (!_assemblies.Contains(assembly))
			{
				_assemblies.Add(assembly);
			}
		}

		/// <summary>
		/// Defines each type of the added assemblies marked [SaveableClass], [SaveableStruct] or
		/// [SaveableEnum] (the attribute on the type itself, not inherited), then the containers
		/// their saved members hold.
		/// </summary>
		public void FillWithCurrentTypes()
		{
			foreach (Assembly assembly in _assemblies)
			{
				foreach (Type type in assembly.GetTypes())
				{
					SaveableClassAttribute classAttribute = type.GetCustomAttribute<SaveableClassAttribute>(false);
					SaveableStructAttribute structAttribute = type.GetCustomAttribute<SaveableStructAttribute>(false);
					SaveableEnumAttribute enumAttribute = type.GetCustomAttribute<SaveableEnumAttribute>(false);
					if (classAttribute != null)
					{
						AddTypeDefinition(new TypeDefinition(type, classAttribute.SaveId));
					}
					else if (structAttribute != null)
					{
						AddTypeDefinition(new TypeDefinition(type, structAttribute.SaveId));
					}
					else if (enumAttribute != null)
					{
						AddTypeDefinition(new EnumDefinition(type, enumAttribute.SaveId));
					}
				}
			}
			foreach (TypeDefinition definition in _definitionsByType.Values.OfType<TypeDefinition>().ToList())
			{
				foreach (MemberDefinition member in GetMemberDefinitions(definition))
				{
					if (GetContainerType(member.GetMemberType(), out _, out _) != null)
					{
						ConstructContainerDefinition(member.GetMemberType());
					}
				}
			}
		}

		/// <summary>
		/// Throws when the type or its save id is defined already.
		/// </summary>
		internal void AddTypeDefinition(TypeDefinitionBase definition)
		{
			_definitionsById.Add(definition.SaveId, definition);
			_definitionsByType.Add(definition.Type, definition);
		}

		/// <summary>
		/// Defines a container type (once); null when it holds a type the context does not know,
		/// which then cannot be saved.
		/// </summary>
		internal ContainerDefinition ConstructContainerDefinition(Type type)
		{
			if (_definitionsByType.TryGetValue(type, out TypeDefinitionBase existing))
			{
				return existing as ContainerDefinition;
			}
			ContainerType? containerType = GetContainerType(type, out Type keyType, out Type valueType);
			SaveId keyId = GetSaveIdOf(keyType);
			SaveId valueId = valueType != null ? GetSaveIdOf(valueType) : null;
			if (containerType == null || keyId == null || (valueType != null && valueId == null))
			{
				return null;
			}
			ContainerDefinition definition = new ContainerDefinition(type, new ContainerSaveId(containerType.Value, keyId, valueId));
			AddTypeDefinition(definition);
			return definition;
		}

		private SaveId GetSaveIdOf(Type type)
		{
			TypeDefinitionBase definition = GetTypeDefinition(type) ?? ConstructContainerDefinition(type);
			return definition?.SaveId;
		}

		/// <summary>
		/// The container kind of List&lt;T&gt;, Dictionary&lt;K, V&gt;, T[] and Queue&lt;T&gt;, with the
		/// element type as key (and the value type for a dictionary); null for any other type.
		/// </summary>
		internal static ContainerType? GetContainerType(Type type, out Type keyType, out Type valueType)
		{
			keyType = null;
			valueType = null;
			if (type.IsArray && type.GetArrayRank() == 1)
			{
				keyType = type.GetElementType();
				return ContainerType.Array;
			}
			if (!type.IsGenericType)
			{
				return null;
			}
			Type definition = type.GetGenericTypeDefinition();
			Type[] arguments = type.GetGenericArguments();
			keyType = arguments[0];
			if (definition == typeof(List<>))
			{
				return ContainerType.List;
			}
			if (definition == typeof(Queue<>))
			{
				return ContainerType.Queue;
			}
			if (definition == typeof(Dictionary<,>))
			{
				valueType = arguments[1];
				return ContainerType.Dictionary;
			}
			keyType = null;
			return null;
		}

		internal static IEnumerable<MemberDefinition> GetMemberDefinitions(TypeDefinition definition)
		{
			return definition.PropertyDefinitions.Cast<MemberDefinition>().Concat(definition.FieldDefinitions);
		}

		/// <summary>
		/// Null when nothing is defined under that id.
		/// </summary>
		public TypeDefinitionBase TryGetTypeDefinition(SaveId saveId)
		{
			_definitionsById.TryGetValue(saveId, out TypeDefinitionBase definition);
			return definition;
		}

		/// <summary>
		/// Null when the type is not defined.
		/// </summary>
		public TypeDefinitionBase GetTypeDefinition(Type type)
		{
			_definitionsByType.TryGetValue(type, out TypeDefinitionBase definition);
			return definition;
		}

		/// <summary>
		/// Writes, for each assembly added to the generation context, its save manager and the
		/// members its saved types need, into the file named for it.
		/// </summary>
		public void GenerateCode(SaveCodeGenerationContext context)
		{
			HashSet<ContainerDefinition> placedContainers = new HashSet<ContainerDefinition>();
			foreach (TypeDefinition definition in _definitionsByType.Values.OfType<TypeDefinition>().OrderBy(definition => definition.Type.FullName, StringComparer.Ordinal))
			{
				SaveCodeGenerationContextAssembly assembly = context.FindAssemblyInformation(definition.Type);
				if (assembly == null || definition.Type.IsGenericTypeDefinition)
				{
					continue;
				}
				assembly.AddTypeDefinition(definition);
				foreach (MemberDefinition member in GetMemberDefinitions(definition))
				{
					PlaceContainers(member.GetMemberType(), assembly, placedContainers);
				}
			}
			context.GenerateCode(this);
		}

		/// <summary>
		/// A container goes into the file of the first type that saves it, with the containers
		/// it holds.
		/// </summary>
		private void PlaceContainers(Type type, SaveCodeGenerationContextAssembly assembly, HashSet<ContainerDefinition> placedContainers)
		{
			if (GetTypeDefinition(type) is ContainerDefinition container && placedContainers.Add(container))
			{
				assembly.AddContainerDefinition(container);
				GetContainerType(type, out Type keyType, out Type valueType);
				PlaceContainers(keyType, assembly, placedContainers);
				if (valueType != null)
				{
					PlaceContainers(valueType, assembly, placedContainers);
				}
			}
		}
	}
}
