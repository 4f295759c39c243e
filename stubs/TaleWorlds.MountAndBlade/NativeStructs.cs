// Stand-in for the mission structs and enums that cross to the engine's agent and mission functions
// unread by the managed side (weapons, blows, spawn and animation data, movement and agent states).
using System;

namespace TaleWorlds.MountAndBlade
{
    public struct WeaponData
    {
    }

    public struct WeaponStatsData
    {
    }

    /// <summary>
    /// WeaponData in the layout native code reads.
    /// </summary>
    public struct WeaponDataAsNative
    {
        public WeaponDataAsNative(WeaponData weaponData)
        {
        }
    }

    public struct Blow
    {
    }

    public struct AnimationSystemData
    {
    }

    public struct AgentSpawnData
    {
    }

    public struct MissionInitializerRecord
    {
    }

    public enum AgentMovementLockedState
    {
    }

    public enum AgentState
    {
        Active,
        Killed,
        Deleted
    }

    /// <summary>
    /// The blow that took an agent out.
    /// </summary>
    public struct KillingBlow
    {
    }

    public static class AgentProximityMap
    {
        public struct ProximityMapSearchStructInternal
        {
        }
    }

    public class HumanAIComponent
    {
        public struct BehaviorValues
        {
        }
    }

    /// <summary>
    /// An agent's visuals, known by their native pointer.
    /// </summary>
    public class MBAgentVisuals
    {
        internal MBAgentVisuals(UIntPtr pointer)
        {
            Pointer = pointer;
        }

        internal UIntPtr Pointer { get; }
    }
}
