// Stand-in for a team's formation: its index in the team (one per formation class), the agents in
// it, its captain, the player who commands it and whether the AI does.
using System.Linq;
using TaleWorlds.Core;

namespace TaleWorlds.MountAndBlade
{
    public class Formation
    {
        public Formation(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }

        public FormationClass PrimaryClass
        {
            get { return (FormationClass)Index; }
        }

        /// <summary>
        /// The agents of the current mission in this formation.
        /// </summary>
        public int CountOfUnits
        {
            get { return Mission.Current?.Agents.Count(agent => agent.Formation == this) ?? 0; }
        }

        public Agent Captain { get; set; }

        public Agent PlayerOwner { get; set; }

        public bool IsAIControlled { get; set; } = true;
    }
}
