// Stand-in for the mission's usable machines: the objects agents use (standing points) and their
// components, the machines made of them with their AI, and the siege weapons among them.
using System.Collections.Generic;
using TaleWorlds.Core;
using TaleWorlds.Engine;
using TaleWorlds.Library;
using TaleWorlds.Localization;

namespace TaleWorlds.MountAndBlade
{
    public abstract class UsableMissionObject : SynchedMissionObject
    {
    }

    public abstract class UsableMissionObjectComponent
    {
        protected internal virtual void OnTick(float dt)
        {
        }

        protected internal virtual void OnEditorTick(float dt)
        {
        }
    }

    public abstract class UsableMachine : SynchedMissionObject
    {
        public abstract TextObject GetActionTextForStandingPoint(UsableMissionObject usableGameObject);

        public abstract string GetDescriptionText(GameEntity gameEntity = null);
    }

    public abstract class UsableMachineAIBase
    {
        protected UsableMachineAIBase(UsableMachine usableMachine)
        {
        }
    }

    [System.Flags]
    public enum TargetFlags
    {
        None = 0
    }

    public abstract class SiegeWeapon : UsableMachine
    {
        public abstract SiegeEngineType GetSiegeEngineType();

        public abstract TargetFlags GetTargetFlags();

        public abstract float GetTargetValue(List<Vec3> weaponPos);
    }

    public abstract class RangedSiegeWeapon : SiegeWeapon
    {
    }
}
