/*
 * Describes a container type for the save system. Its save id carries the container kind, and
 * InitializeForAutoGeneration stores a delegate that collects the objects the container holds.
 */
using System;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// A list, dictionary, array or queue of saved types.
	/// </summary>
	public class ContainerDefinition : TypeDefinitionBase
	{
		public CollectObjectsDelegate CollectObjectsMethod { get; private set; }

		public ContainerType ContainerType
		{
			// The cast cannot fail, since the only constructor takes a ContainerSaveId.
			get { return ((ContainerSaveId)SaveId).ContainerType; }
		}

		public ContainerDefinition(Type type, ContainerSaveId saveId) : base(type, saveId)
		{
		}

		public void InitializeForAutoGeneration(CollectObjectsDelegate collectObjectsDelegate, bool hasNoChildObject)
		{
			CollectObjectsMethod = collectObjectsDelegate;
		}
	}
}
