using System;
using System.Globalization;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// Names a saved type in the save format. Its text form ("0 10026 " for a type, "2 1 0 13001 "
	/// for a list of that type) is what generated code reads back; two ids are equal when their
	/// text forms are.
	/// </summary>
	public abstract class SaveId
	{
		public abstract string GetStringId();

		public override bool Equals(object obj)
		{
			return obj is SaveId other && other.GetStringId() == GetStringId();
		}

		public override int GetHashCode()
		{
			return GetStringId().GetHashCode();
		}

		/// <summary>
		/// Reads one id in the text form GetStringId writes: "0 &lt;id&gt;" for a type, "2 &lt;container
		/// type&gt;" then the element id (key and value ids for a dictionary) for a container.
		/// </summary>
		public static SaveId ReadSaveIdFrom(StringReader reader)
		{
			int kind = int.Parse(reader.ReadNext(), CultureInfo.InvariantCulture);
			if (kind == TypeSaveId.Kind)
			{
				return new TypeSaveId(int.Parse(reader.ReadNext(), CultureInfo.InvariantCulture));
			}
			if (kind == ContainerSaveId.Kind)
			{
				ContainerType containerType = (ContainerType)int.Parse(reader.ReadNext(), CultureInfo.InvariantCulture);
				SaveId keyId = ReadSaveIdFrom(reader);
				SaveId valueId = containerType == ContainerType.Dictionary ? ReadSaveIdFrom(reader) : null;
				return new ContainerSaveId(containerType, keyId, valueId);
			}
			throw new FormatException("Unknown save id kind " + kind);
		}
	}
}
