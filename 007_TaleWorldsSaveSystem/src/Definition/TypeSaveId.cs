using System.Globalization;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// The id of a class, struct, enum or basic type, as its saveable attribute gives it.
	/// </summary>
	public class TypeSaveId : SaveId
	{
		internal const int Kind = 0;

		public int Id { get; private set; }

		public TypeSaveId(int id)
		{
			Id = id;
		}

		public override string GetStringId()
		{
			return Kind + " " + Id.ToString(CultureInfo.InvariantCulture) + " ";
		}
	}
}
