// Stand-in for a mission team: its side and banner colours, its formations (one per formation
// class), its general and the order controller of the player who commands it.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Core;

namespace TaleWorlds.MountAndBlade
{
    public class Team
    {
        private readonly List<Formation> _formations = new List<Formation>();

        public Team(BattleSideEnum side, uint color = 0xFFFFFFFF, uint color2 = 0xFF000000)
        {
            Side = side;
            Color = color;
            Color2 = color2;
            for (int i = 0; i < (int)FormationClass.NumberOfAllFormations; i++)
            {
                _formations.Add(new Formation(i));
            }
        }

        public BattleSideEnum Side { get; private set; }

        public uint Color { get; private set; }

        public uint Color2 { get; private set; }

        public OrderController PlayerOrderController { get; } = new OrderController();

        public IEnumerable<Formation> FormationsIncludingEmpty
        {
            get { return _formations; }
        }

        /// <summary>
        /// The formations that have agents in them.
        /// </summary>
        public IEnumerable<Formation> Formations
        {
            get { return _formations.Where(formation => formation.CountOfUnits > 0); }
        }

        /// <summary>
        /// The agent who commands the team.
        /// </summary>
        public Agent GeneralAgent { get; set; }

        public Formation GetFormation(FormationClass formationClass)
        {
            return _formations[(int)formationClass];
        }

        public bool IsEnemyOf(Team otherTeam)
        {
            return otherTeam != null && otherTeam.Side != Side;
        }
    }
}
