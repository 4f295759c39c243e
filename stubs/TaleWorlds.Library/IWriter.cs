// Stand-in for the engine library's binary writer and reader that the save system's basic type
// serializers write through.
using System.Collections.Generic;

namespace TaleWorlds.Library
{
    public interface IWriter
    {
        void WriteUInt(uint value);
    }

    public interface IReader
    {
        uint ReadUInt();
    }

    public class BinaryWriter : IWriter
    {
        private readonly List<byte> _data = new List<byte>();

        public byte[] Data
        {
            get { return _data.ToArray(); }
        }

        public void WriteUInt(uint value)
        {
            _data.AddRange(System.BitConverter.GetBytes(value));
        }
    }

    public class BinaryReader : IReader
    {
        private readonly byte[] _data;

        private int _cursor;

        public BinaryReader(byte[] data)
        {
            _data = data;
        }

        public uint ReadUInt()
        {
            uint value = System.BitConverter.ToUInt32(_data, _cursor);
            _cursor += 4;
            return value;
        }
    }
}
