// Stand-in for a mission's behaviours: what the mission tells them (start, ticks, agents created, hit
// and removed, focus) and the logic kind of behaviour.
namespace TaleWorlds.MountAndBlade
{
    public abstract class MissionBehaviour
    {
        public Mission Mission { get; internal set; }

        /// <summary>
        /// The mission has started: its behaviours are in and its agents spawned.
        /// </summary>
        public virtual void AfterStart()
        {
        }

        public virtual void OnMissionTick(float dt)
        {
        }

        public virtual void OnAgentCreated(Agent agent)
        {
        }

        public virtual void OnAgentHit(Agent affectedAgent, Agent affectorAgent, int damage, int weaponKind, int currentWeaponUsageIndex)
        {
        }

        public virtual void OnAgentRemoved(Agent affectedAgent, Agent affectorAgent, AgentState agentState, KillingBlow blow)
        {
        }

        public virtual void OnFocusGained(Agent agent, IFocusable focusableObject, bool isInteractable)
        {
        }

        public virtual void OnFocusLost(Agent agent, IFocusable focusableObject)
        {
        }
    }

    public abstract class MissionLogic : MissionBehaviour
    {
    }
}
