// Stand-in for the server framework's message base: what a client and a server pass each other.
using System;

namespace TaleWorlds.Diamond
{
    [Serializable]
    public abstract class Message
    {
    }
}
