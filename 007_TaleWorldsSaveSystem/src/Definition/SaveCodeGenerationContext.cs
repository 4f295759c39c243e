using System;
using System.Collections.Generic;
using System.Reflection;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// The assemblies the save code generator writes code for, each with the namespace of its
	/// save manager and the file it goes to.
	/// </summary>
	public class SaveCodeGenerationContext
	{
		private readonly DefinitionContext _definitionContext;

		private readonly List<SaveCodeGenerationContextAssembly> _assemblies = new List<SaveCodeGenerationContextAssembly>();

		public SaveCodeGenerationContext(DefinitionContext definitionContext)
		{
			_definitionContext = definitionContext;
		}

		/// <summary>
		/// Also adds the assembly to the definition context, whose FillWithCurrentTypes then reads
		/// its types.
		/// </summary>
		public void AddAssembly(Assembly assembly, string defaultNamespace, string location, string fileName)
		{
			_assemblies.Add(new SaveCodeGenerationContextAssembly(assembly, defaultNamespace, location, fileName));
			_definitionContext.AddAssembly(assembly);
		}

		/// <summary>
		/// Where a type's code goes: of the entries added for its assembly, the one whose namespace
		/// is the longest that holds the type's namespace (case aside), else the first one; null when
		/// its assembly was not added. An assembly added under several namespaces so shares its
		/// types among them.
		/// </summary>
		internal SaveCodeGenerationContextAssembly FindAssemblyInformation(Type type)
		{
			SaveCodeGenerationContextAssembly first = null;
			SaveCodeGenerationContextAssembly best = null;
			string typeNamespace = type.Namespace ?? "";
			foreach (SaveCodeGenerationContextAssembly assembly in _assemblies)
			{
				if (assembly.Assembly != type.Assembly)
				{
					continue;
				}
				first = first ?? assembly;
				string ns = assembly.DefaultNamespace;
				bool holds = typeNamespace.Equals(ns, StringComparison.OrdinalIgnoreCase) || typeNamespace.StartsWith(ns + ".", StringComparison.OrdinalIgnoreCase);
				if (holds && (best == null || ns.Length > best.DefaultNamespace.Length))
				{
					best = assembly;
				}
			}
			return best ?? first;
		}

		internal void GenerateCode(DefinitionContext definitionContext)
		{
			foreach (SaveCodeGenerationContextAssembly assembly in _assemblies)
			{
				assembly.WriteFile(definitionContext);
			}
		}
	}
}
