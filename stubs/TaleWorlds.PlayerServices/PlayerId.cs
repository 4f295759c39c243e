// Stand-in for a player's account id.
using System;

namespace TaleWorlds.PlayerServices
{
    [Serializable]
    public struct PlayerId
    {
        public Guid Id { get; private set; }

        public PlayerId(Guid id)
        {
            Id = id;
        }
    }
}
