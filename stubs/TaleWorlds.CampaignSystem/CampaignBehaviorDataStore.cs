// Stand-in for the store the campaign's behaviours sync their fields with: at save each value is
// written by the save system under its behaviour's type name and its key; at load each behaviour
// gets back what was saved under its own.
using System;
using System.Collections.Generic;
using System.IO;
using TaleWorlds.SaveSystem;

namespace TaleWorlds.CampaignSystem
{
    internal class CampaignBehaviorDataStore : IDataStore
    {
        private readonly Dictionary<string, byte[]> _values = new Dictionary<string, byte[]>();

        private readonly bool _isLoading;

        private string _behaviorKey;

        /// <summary>
        /// The store of a save being written.
        /// </summary>
        public CampaignBehaviorDataStore()
        {
        }

        /// <summary>
        /// The store of a loaded save: the values GetData wrote.
        /// </summary>
        public CampaignBehaviorDataStore(byte[] data)
        {
            _isLoading = true;
            using BinaryReader reader = new BinaryReader(new MemoryStream(data));
            for (int i = reader.ReadInt32(); i > 0; i--)
            {
                _values.Add(reader.ReadString(), reader.ReadBytes(reader.ReadInt32()));
            }
        }

        /// <summary>
        /// Each behaviour syncs in turn under its type's name; a second behaviour of the same type
        /// under the name and its number, so that each keeps its own values.
        /// </summary>
        public void SyncData(IEnumerable<CampaignBehaviorBase> behaviors)
        {
            Dictionary<Type, int> counts = new Dictionary<Type, int>();
            foreach (CampaignBehaviorBase behavior in behaviors)
            {
                counts.TryGetValue(behavior.GetType(), out int count);
                counts[behavior.GetType()] = count + 1;
                _behaviorKey = behavior.GetType().FullName + (count > 0 ? "#" + count : "") + "/";
                behavior.SyncData(this);
            }
        }

        /// <summary>
        /// At save the value is kept; at load the field takes the saved value, or keeps its own when
        /// nothing was saved under the key (then false).
        /// </summary>
        public bool SyncData<T>(string key, ref T data)
        {
            if (!_isLoading)
            {
                _values[_behaviorKey + key] = SaveManager.SaveObject(data, typeof(T));
                return true;
            }
            if (!_values.TryGetValue(_behaviorKey + key, out byte[] value))
            {
                return false;
            }
            data = (T)SaveManager.LoadObject(value, typeof(T));
            return true;
        }

        /// <summary>
        /// The number of values, then each key and value.
        /// </summary>
        public byte[] GetData()
        {
            using MemoryStream stream = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(_values.Count);
                foreach (KeyValuePair<string, byte[]> pair in _values)
                {
                    writer.Write(pair.Key);
                    writer.Write(pair.Value.Length);
                    writer.Write(pair.Value);
                }
            }
            return stream.ToArray();
        }
    }
}
