// Stand-in for the server framework's session key: the id a server gives a peer's session at login.
using System;

namespace TaleWorlds.Diamond
{
    [Serializable]
    public struct SessionKey : IEquatable<SessionKey>
    {
        public Guid Guid { get; private set; }

        public SessionKey(Guid guid)
        {
            Guid = guid;
        }

        public SessionKey(byte[] data)
        {
            Guid = new Guid(data);
        }

        public static SessionKey NewGuid()
        {
            return new SessionKey(Guid.NewGuid());
        }

        public byte[] ToByteArray()
        {
            return Guid.ToByteArray();
        }

        public bool Equals(SessionKey other)
        {
            return Guid == other.Guid;
        }

        public override bool Equals(object obj)
        {
            return obj is SessionKey other && Equals(other);
        }

        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }

        public static bool operator ==(SessionKey a, SessionKey b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(SessionKey a, SessionKey b)
        {
            return !a.Equals(b);
        }
    }
}
