// Stand-in for a save's header: named text values, written ahead of the game data.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TaleWorlds.SaveSystem
{
    public class MetaData : Dictionary<string, string>
    {
        /// <summary>
        /// Writes the number of values, then each name and value.
        /// </summary>
        public void Serialize(Stream stream)
        {
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                writer.Write(Count);
                foreach (KeyValuePair<string, string> pair in this)
                {
                    writer.Write(pair.Key);
                    writer.Write(pair.Value);
                }
            }
        }

        /// <summary>
        /// Reads what Serialize wrote and leaves the stream just after it.
        /// </summary>
        public static MetaData Deserialize(Stream stream)
        {
            MetaData metaData = new MetaData();
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    metaData.Add(reader.ReadString(), reader.ReadString());
                }
            }
            return metaData;
        }
    }
}
