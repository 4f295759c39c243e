// Stand-in for the server framework's peer id: the id a client gives itself when it logs in.
using System;

namespace TaleWorlds.Diamond
{
    [Serializable]
    public struct PeerId : IEquatable<PeerId>
    {
        public Guid Guid { get; private set; }

        public PeerId(Guid guid)
        {
            Guid = guid;
        }

        public PeerId(byte[] data)
        {
            Guid = new Guid(data);
        }

        public byte[] ToByteArray()
        {
            return Guid.ToByteArray();
        }

        public bool Equals(PeerId other)
        {
            return Guid == other.Guid;
        }

        public override bool Equals(object obj)
        {
            return obj is PeerId other && Equals(other);
        }

        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }

        public static bool operator ==(PeerId a, PeerId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(PeerId a, PeerId b)
        {
            return !a.Equals(b);
        }
    }
}
