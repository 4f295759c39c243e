// Stand-in for a mission (a battle or a scene the player walks in): its scene, teams, agents and
// behaviours, and its clock, with its managed id and the nested types the engine's mission functions
// take. The host opens it (OpenNew), ticks it through Module.Tick, reports hits (HitAgent) and focus,
// and ends it (EndMission).
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using TaleWorlds.DotNet;
using TaleWorlds.Engine;
using TaleWorlds.Engine.Screens;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.View.Screen;

namespace TaleWorlds.MountAndBlade
{
    public class Mission : DotNetObject
    {
        public struct AgentCreationResult
        {
        }

        private readonly List<Team> _teams = new List<Team>();

        private readonly List<Agent> _agents = new List<Agent>();

        private readonly List<MissionBehaviour> _missionBehaviours = new List<MissionBehaviour>();

        public static Mission Current { get; private set; }

        public Scene Scene { get; private set; }

        /// <summary>
        /// Seconds since the mission opened.
        /// </summary>
        public float Time { get; private set; }

        public IReadOnlyList<Team> Teams
        {
            get { return _teams; }
        }

        /// <summary>
        /// The agents in the mission; a removed agent leaves the list.
        /// </summary>
        public IReadOnlyList<Agent> Agents
        {
            get { return _agents; }
        }

        public IReadOnlyList<MissionBehaviour> MissionBehaviours
        {
            get { return _missionBehaviours; }
        }

        public Agent MainAgent { get; set; }

        public Team PlayerTeam { get; private set; }

        public Team AttackerTeam
        {
            get { return _teams.FirstOrDefault(team => team.Side == Core.BattleSideEnum.Attacker); }
        }

        public Team DefenderTeam
        {
            get { return _teams.FirstOrDefault(team => team.Side == Core.BattleSideEnum.Defender); }
        }

        /// <summary>
        /// Another team on the player team's side.
        /// </summary>
        public Team PlayerAllyTeam
        {
            get { return PlayerTeam == null ? null : _teams.FirstOrDefault(team => team != PlayerTeam && !team.IsEnemyOf(PlayerTeam)); }
        }

        /// <summary>
        /// Opens a mission on a new scene with these teams, the host's behaviours and those each
        /// SubModule adds (OnMissionBehaviourInitialize), shows it on a mission screen, then spawns
        /// the agents. The player team is the team of the agent the player controls, who becomes the
        /// main agent and commands that team's formations. Then the behaviours hear that it started.
        /// </summary>
        public static Mission OpenNew(IEnumerable<Team> teams, IEnumerable<Agent> agents, params MissionBehaviour[] behaviours)
        {
            return OpenNew(Scene.CreateNewScene(), teams, agents, behaviours);
        }

        /// <summary>
        /// The same on the scene given, with the entities and scripts the loaded scene holds.
        /// </summary>
        public static Mission OpenNew(Scene scene, IEnumerable<Team> teams, IEnumerable<Agent> agents, params MissionBehaviour[] behaviours)
        {
            Mission mission = new Mission();
            Current = mission;
            mission.Scene = scene;
            mission._teams.AddRange(teams);
            foreach (MissionBehaviour behaviour in behaviours)
            {
                mission.AddMissionBehaviour(behaviour);
            }
            foreach (MBSubModuleBase subModule in Module.CurrentModule.SubModules)
            {
                subModule.OnMissionBehaviourInitialize(mission);
            }
            ScreenManager.PushScreen(new MissionScreen(mission));
            List<Agent> agentList = agents.ToList();
            mission.PlayerTeam = agentList.FirstOrDefault(agent => agent.Controller == Agent.ControllerType.Player)?.Team;
            foreach (Agent agent in agentList)
            {
                mission.SpawnAgent(agent);
            }
            if (mission.MainAgent != null)
            {
                mission.PlayerTeam.PlayerOrderController.Owner = mission.MainAgent;
                foreach (Formation formation in mission.PlayerTeam.FormationsIncludingEmpty)
                {
                    formation.PlayerOwner = mission.MainAgent;
                    formation.IsAIControlled = false;
                }
            }
            foreach (MissionBehaviour behaviour in mission._missionBehaviours.ToList())
            {
                behaviour.AfterStart();
            }
            return mission;
        }

        public void AddMissionBehaviour(MissionBehaviour missionBehaviour)
        {
            missionBehaviour.Mission = this;
            _missionBehaviours.Add(missionBehaviour);
        }

        public T GetMissionBehaviour<T>() where T : MissionBehaviour
        {
            return _missionBehaviours.OfType<T>().FirstOrDefault();
        }

        private void SpawnAgent(Agent agent)
        {
            agent.Mission = this;
            agent.Formation = agent.Team?.GetFormation(agent.Character?.GetFormationClass() ?? Core.FormationClass.Infantry);
            _agents.Add(agent);
            if (agent.Controller == Agent.ControllerType.Player)
            {
                MainAgent = agent;
            }
            foreach (MissionBehaviour behaviour in _missionBehaviours.ToList())
            {
                behaviour.OnAgentCreated(agent);
            }
        }

        /// <summary>
        /// The agents of that team's side within the radius of the center.
        /// </summary>
        public IEnumerable<Agent> GetNearbyAllyAgents(Vec2 center, float radius, Team team)
        {
            return _agents.Where(agent => agent.Team != null && !agent.Team.IsEnemyOf(team) && agent.Position.AsVec2.Distance(center) <= radius).ToList();
        }

        /// <summary>
        /// The number of agents of that team's enemies within the distance of the position.
        /// </summary>
        public int GetNearbyEnemyAgentCount(Team team, Vec2 position, float distance)
        {
            return _agents.Count(agent => agent.Team != null && agent.Team.IsEnemyOf(team) && agent.Position.AsVec2.Distance(position) <= distance);
        }

        /// <summary>
        /// A blow of the affector lands on the affected agent: its health drops by the damage, the
        /// behaviours hear of the hit, and an agent left without health is removed as killed.
        /// </summary>
        public void HitAgent(Agent affectedAgent, Agent affectorAgent, int damage)
        {
            affectedAgent.Health -= damage;
            foreach (MissionBehaviour behaviour in _missionBehaviours.ToList())
            {
                behaviour.OnAgentHit(affectedAgent, affectorAgent, damage, 0, -1);
            }
            if (affectedAgent.Health <= 0f)
            {
                affectedAgent.Health = 0f;
                OnAgentRemoved(affectedAgent, affectorAgent, AgentState.Killed, new KillingBlow());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnAgentRemoved(Agent affectedAgent, Agent affectorAgent, AgentState agentState, KillingBlow killingBlow)
        {
            affectedAgent.State = agentState;
            _agents.Remove(affectedAgent);
            foreach (MissionBehaviour behaviour in _missionBehaviours.ToList())
            {
                behaviour.OnAgentRemoved(affectedAgent, affectorAgent, agentState, killingBlow);
            }
        }

        /// <summary>
        /// The agent now looks at that object (the host's report of the main agent's focus).
        /// </summary>
        public void OnFocusGained(Agent agent, IFocusable focusableObject, bool isInteractable)
        {
            foreach (MissionBehaviour behaviour in _missionBehaviours.ToList())
            {
                behaviour.OnFocusGained(agent, focusableObject, isInteractable);
            }
        }

        public void OnFocusLost(Agent agent, IFocusable focusableObject)
        {
            foreach (MissionBehaviour behaviour in _missionBehaviours.ToList())
            {
                behaviour.OnFocusLost(agent, focusableObject);
            }
        }

        /// <summary>
        /// One frame: the clock moves on, the scene's scripts (the mission objects) and each behaviour
        /// tick.
        /// </summary>
        internal void Tick(float dt)
        {
            Time += dt;
            Scene.Tick(dt);
            foreach (MissionBehaviour behaviour in _missionBehaviours.ToList())
            {
                behaviour.OnMissionTick(dt);
            }
        }

        /// <summary>
        /// Closes the mission screen (each view finalizes) and the mission.
        /// </summary>
        public void EndMission()
        {
            if (ScreenManager.TopScreen is MissionScreen missionScreen && missionScreen.Mission == this)
            {
                ScreenManager.PopScreen();
            }
            Current = null;
        }
    }
}
