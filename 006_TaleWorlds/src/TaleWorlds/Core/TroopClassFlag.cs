/*
 * Combinable bit flags describing weapon use and troop class, each a distinct power of two.
 */
using System;

namespace TaleWorlds.Core
{
    [Flags]
    public enum TroopClassFlag : uint
    {
        /// <summary>
        /// Zero, so a default-initialized value has no flags set.
        /// </summary>
        None = 0u,
        OneHandedUser = 1u,
        ShieldUser = 2u,
        TwoHandedUser = 4u,
        PoleArmUser = 8u,
        BowUser = 16u,
        ThrownUser = 32u,
        CrossbowUser = 64u,
        Infantry = 256u,
        Cavalry = 512u,
        Ranged = 4096u,
        /// <summary>
        /// Sets all 32 bits, so it contains any combination of flags.
        /// </summary>
        All = 4294967295u
    }
}
