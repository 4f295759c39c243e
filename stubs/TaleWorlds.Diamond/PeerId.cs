// Stand-in for the server framework's peer id: the id a client gives itself when it logs in.
using System;

namespace TaleWorlds.Diamond
{
    [Serializable]
    public readonly record struct PeerId(Guid Guid)
    {
        public PeerId(byte[] data) : this(new Guid(data))
        {
        }

        public byte[] ToByteArray()
        {
            return Guid.ToByteArray();
        }
    }
}
