/*
 * Saves an MBGUID as its unsigned-integer internal value, and loads it by wrapping that integer in
 * a new MBGUID.
 */
#pragma warning disable 0162, 0219, 1522, 1591, 1571
using TaleWorlds.Library;
using TaleWorlds.SaveSystem.Definition;
namespace TaleWorlds.ObjectSystem
{
	internal class MBGUIDBasicTypeSerializer : IBasicTypeSerializer
	{
		void IBasicTypeSerializer.Serialize(IWriter writer, object value)
		{
			var target = (MBGUID)value;
			writer.WriteUInt(target.InternalValue);
		}
		object IBasicTypeSerializer.Deserialize(IReader reader)
		{
			// This reads one uint, exactly what Serialize writes, so the data that follows in the
			// stream stays aligned.
			return new MBGUID(reader.ReadUInt());
		}
	}	
}
#pragma warning restore 0162, 0219, 1522
