// Stand-in for the mission logic that gives the player a role in the team: once the battle is set
// up, each formation with a hero (other than the player) in it is locked to that hero as its
// sergeant and the player's turn comes to choose one of the others to lead, or none; each choice
// tells the sergeants that follow from it, and the final one makes them the formations' captains.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TaleWorlds.MountAndBlade
{
    public class AssignPlayerRoleInTeamMissionController : MissionLogic
    {
        private Dictionary<int, Agent> _lockedSergeants;

        public AssignPlayerRoleInTeamMissionController(bool isPlayerGeneral, bool isPlayerInArmy)
        {
            IsPlayerGeneral = isPlayerGeneral;
            IsPlayerInArmy = isPlayerInArmy;
        }

        public bool IsPlayerGeneral { get; private set; }

        public bool IsPlayerInArmy { get; private set; }

        /// <summary>
        /// The player's turn: the locked formations' indices with their sergeants, and the indices of
        /// the formations left to choose from.
        /// </summary>
        public event Action<Dictionary<int, Agent>, List<int>> OnPlayerTurnToChooseFormationToLead;

        /// <summary>
        /// The sergeant of each formation that has one, by formation index, after a choice.
        /// </summary>
        public event Action<Dictionary<int, Agent>> OnAllFormationsAssignedSergeants;

        public override void OnMissionTick(float dt)
        {
            if (_lockedSergeants != null || Mission.MainAgent == null)
            {
                return;
            }
            _lockedSergeants = new Dictionary<int, Agent>();
            List<int> remainingFormationIndices = new List<int>();
            foreach (Formation formation in Mission.PlayerTeam.Formations)
            {
                Agent hero = Mission.Agents.FirstOrDefault(agent => agent.Formation == formation && agent != Mission.MainAgent && agent.Character.IsHero);
                if (hero != null)
                {
                    _lockedSergeants[formation.Index] = hero;
                }
                else
                {
                    remainingFormationIndices.Add(formation.Index);
                }
            }
            OnPlayerTurnToChooseFormationToLead?.Invoke(new Dictionary<int, Agent>(_lockedSergeants), remainingFormationIndices);
        }

        /// <summary>
        /// The player chose the formation of that index to lead (-1: none); the final choice makes
        /// the sergeants the captains of their formations.
        /// </summary>
        public void OnPlayerChoiceMade(int chosenIndex, bool isFinal)
        {
            Dictionary<int, Agent> sergeants = new Dictionary<int, Agent>(_lockedSergeants);
            if (chosenIndex >= 0)
            {
                sergeants[chosenIndex] = Mission.MainAgent;
            }
            if (isFinal)
            {
                foreach (Formation formation in Mission.PlayerTeam.Formations)
                {
                    formation.Captain = sergeants.TryGetValue(formation.Index, out Agent sergeant) ? sergeant : null;
                }
            }
            OnAllFormationsAssignedSergeants?.Invoke(sergeants);
        }
    }
}
