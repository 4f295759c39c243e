namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// The id of a container: its kind and the ids of what it holds (key and value for a
	/// dictionary, the element otherwise).
	/// </summary>
	public class ContainerSaveId : SaveId
	{
		internal const int Kind = 2;

		public ContainerType ContainerType { get; private set; }

		public SaveId KeyId { get; private set; }

		public SaveId ValueId { get; private set; }

		public ContainerSaveId(ContainerType containerType, SaveId keyId, SaveId valueId)
		{
			ContainerType = containerType;
			KeyId = keyId;
			ValueId = valueId;
		}

		public override string GetStringId()
		{
			return Kind + " " + (int)ContainerType + " " + KeyId.GetStringId() + (ValueId != null ? ValueId.GetStringId() : "");
		}
	}
}
