/*
 * Keeps the health bars for a mission's agents. OnAgentCreated records each non-mount agent, and
 * OnAgentHit can mark one as hit. Refresh runs from Tick for every recorded agent and from each
 * event; it adds or removes the agent's item as IsAdmitted changes and hands it its colours.
 * _agents holds every tracked agent whether or not its bar shows, so an agent that comes back in
 * range gets its bar again. OnAgentRemoved and OnFinalize drop the state.
 */
using System.Collections.Generic;
using TaleWorlds.Engine;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;

namespace TroopHealthBar
{
    /// <summary>
    /// The health bars of the "UnitStatus" movie: one item per agent that the config admits (its
    /// side's or the heroes' bars turned on, or hit as HealthOnHit asks) within DistanceCutOff of the
    /// camera, with the agent's health and its side's colours.
    /// </summary>
    public class UnitStatusVM : ViewModel
    {
        private readonly Camera _camera;
        private readonly ConfigReader.HealthBarConfig _config;
        private readonly List<Agent> _agents = new List<Agent>();
        /// <summary>
        /// These agents show bars because they were hit. An entry stays until the agent is removed,
        /// so one hit keeps its bar while it is in range.
        /// </summary>
        private readonly HashSet<Agent> _hitAgents = new HashSet<Agent>();
        private MBBindingList<UnitStatusItemVM> _units = new MBBindingList<UnitStatusItemVM>();

        public UnitStatusVM(Camera camera)
        {
            _camera = camera;
            _config = ConfigReader.Instance.Config;
        }

        public MBBindingList<UnitStatusItemVM> Units
        {
            get => _units;
            set
            {
                if (value == _units) return;
                _units = value;
                OnPropertyChangedWithValue(value);
            }
        }

        /// <summary>
        /// Brings the bars up to date: agents that came into or left the admitted set, health and
        /// colours.
        /// </summary>
        public void Tick(float dt)
        {
            // Each tick re-checks every tracked agent, so a bar appears or goes as the distance
            // crosses DistanceCutOff.
            foreach (var agent in _agents)
                Refresh(agent);
        }

        public void OnAgentCreated(Agent agent)
        {
            // Mounts carry no bar of their own.
            if (agent.IsMount || _agents.Contains(agent)) return;
            _agents.Add(agent);
            Refresh(agent);
        }

        public void OnAgentRemoved(Agent agent, bool isMainAgent)
        {
            _agents.Remove(agent);
            _hitAgents.Remove(agent);
            var item = Find(agent);
            if (item != null)
                Units.Remove(item);
        }

        public void OnAgentHit(Agent agent, bool isMainAgent)
        {
            // With HealthOnHitOnlyForMainAgent on, only hits where isMainAgent is true mark the
            // agent, and HealthOnHit is not read; otherwise HealthOnHit alone decides. Refresh
            // runs either way, so the bar's health drops at once.
            if (_config.HealthOnHitOnlyForMainAgent ? isMainAgent : _config.HealthOnHit)
                _hitAgents.Add(agent);
            Refresh(agent);
        }

        public void OnFocusGained(Agent agent)
        {
            var item = Find(agent);
            if (item != null)
                item.IsFocused = true;
        }

        public void OnFocusLost(Agent agent)
        {
            var item = Find(agent);
            if (item != null)
                item.IsFocused = false;
        }

        public override void OnFinalize()
        {
            base.OnFinalize();
            _agents.Clear();
            _hitAgents.Clear();
            Units.Clear();
        }

        private void Refresh(Agent agent)
        {
            // Events for agents that were never recorded, such as mounts, stop here.
            if (!_agents.Contains(agent)) return;
            var item = Find(agent);
            if (!IsAdmitted(agent))
            {
                if (item != null)
                    Units.Remove(item);
                return;
            }
            if (item == null)
            {
                item = new UnitStatusItemVM(agent);
                Units.Add(item);
            }
            var isEnemy = IsEnemy(agent);
            // Banner colours need a team. A teamless agent falls back to the configured colours,
            // and since IsEnemy is false for it, it takes the ally ones.
            var matchesBanner = isEnemy ? _config.EnemyBarMatchesWithBanner : _config.AllyBarMatchesWithBanner;
            uint fill, empty;
            if (matchesBanner && agent.Team != null)
            {
                fill = agent.Team.Color;
                empty = agent.Team.Color2;
            }
            else
            {
                fill = isEnemy ? _config._enemyHealthBarFillColour : _config._allyHealthBarFillColour;
                empty = isEnemy ? _config._enemyHealthBarEmptyColour : _config._allyHealthBarEmptyColour;
            }
            item.Refresh(Color.FromUint(fill).ToString(), Color.FromUint(empty).ToString());
        }

        private bool IsAdmitted(Agent agent)
        {
            // The player's own agent has its health on the main HUD.
            if (agent.IsMainAgent) return false;
            // Distance is measured from the camera, not from the player's agent. At 60 with a
            // DistanceCutOff of 50, no bar shows, whatever else admits the agent.
            var distance = (agent.Position - _camera.Position).Length;
            if (distance > _config.DistanceCutOff) return false;
            return (IsEnemy(agent) ? _config.EnemyHealthBars : _config.AllyHealthBars)
                   || (_config.HeroHealthBars && agent.Character != null && agent.Character.IsHero)
                   || _hitAgents.Contains(agent);
        }

        private static bool IsEnemy(Agent agent)
        {
            return agent.Team != null && agent.Team.IsEnemyOf(Mission.Current?.PlayerTeam);
        }

        private UnitStatusItemVM Find(Agent agent)
        {
            // This is a linear scan over the shown bars; it gives null for a tracked agent whose
            // bar is hidden.
            foreach (var item in Units)
                if (item.Agent == agent)
                    return item;
            return null;
        }
    }
}
