// Stand-in for a mission agent (a soldier, a hero, a mount): its character, origin, team and
// formation, health, controller and place, with the nested types the engine's agent functions take.
// Giving the player's controller to an agent makes it the mission's main agent.
using System;
using TaleWorlds.Core;
using TaleWorlds.DotNet;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public class Agent : DotNetObject, IFocusable
    {
        public enum UsageDirection
        {
        }

        public enum MovementControlFlag : uint
        {
        }

        public enum GuardMode
        {
        }

        public enum AIStateFlag : uint
        {
        }

        public enum ControllerType
        {
            AI,
            Player
        }

        public enum EventControlFlag : uint
        {
        }

        private ControllerType _controller;

        /// <summary>
        /// Called when the main agent wields another item.
        /// </summary>
        public Action OnMainAgentWieldedItemChange;

        /// <summary>
        /// An agent of that character (none for a mount) in that team, at full health.
        /// </summary>
        public Agent(BasicCharacterObject character, Team team, IAgentOriginBase origin = null, ControllerType controller = ControllerType.AI)
        {
            Character = character;
            Team = team;
            Origin = origin;
            _controller = controller;
            HealthLimit = 100f;
            Health = HealthLimit;
            State = AgentState.Active;
        }

        /// <summary>
        /// The main agent of the current mission.
        /// </summary>
        public static Agent Main
        {
            get { return Mission.Current?.MainAgent; }
        }

        public Mission Mission { get; internal set; }

        public BasicCharacterObject Character { get; private set; }

        public IAgentOriginBase Origin { get; private set; }

        public string Name
        {
            get { return Character?.Name?.ToString(); }
        }

        public bool IsFemale
        {
            get { return Character != null && Character.IsFemale; }
        }

        public Team Team { get; private set; }

        public Formation Formation { get; set; }

        public float Health { get; set; }

        public float HealthLimit { get; set; }

        public AgentState State { get; internal set; }

        public Vec3 Position { get; set; }

        public bool IsMount
        {
            get { return Character == null; }
        }

        public bool IsMainAgent
        {
            get { return Mission != null && Mission.MainAgent == this; }
        }

        public ControllerType Controller
        {
            get { return _controller; }
            set
            {
                _controller = value;
                if (value == ControllerType.Player && Mission != null)
                {
                    Mission.MainAgent = this;
                }
            }
        }

        /// <summary>
        /// The agent fades out of the mission: the stand-in draws no fade, so it leaves at once (the
        /// stand-in seats no rider, so there is no mount to hide).
        /// </summary>
        public void FadeOut(bool hideInstantly, bool hideMount)
        {
            Mission.OnAgentRemoved(this, null, AgentState.Deleted, new KillingBlow());
        }

        /// <summary>
        /// Caps the agent's speed; the stand-in moves no agent (the host places them), so there is
        /// nothing to cap.
        /// </summary>
        public void SetMaximumSpeedLimit(float maximumSpeedLimit, bool isMultiplier)
        {
        }
    }
}
