// Stand-in for the server framework's session key: the id a server gives a peer's session at login.
using System;

namespace TaleWorlds.Diamond
{
    [Serializable]
    public readonly record struct SessionKey(Guid Guid)
    {
        public SessionKey(byte[] data) : this(new Guid(data))
        {
        }

        public static SessionKey NewGuid()
        {
            return new SessionKey(Guid.NewGuid());
        }

        public byte[] ToByteArray()
        {
            return Guid.ToByteArray();
        }
    }
}
