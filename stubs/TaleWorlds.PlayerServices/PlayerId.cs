// Stand-in for a player's account id.
using System;

namespace TaleWorlds.PlayerServices
{
    [Serializable]
    public struct PlayerId
    {
    }
}
