using TaleWorlds.Library;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// Writes and reads one basic value type; Deserialize must read exactly what Serialize wrote.
	/// </summary>
	public interface IBasicTypeSerializer
	{
		void Serialize(IWriter writer, object value);

		object Deserialize(IReader reader);
	}
}
