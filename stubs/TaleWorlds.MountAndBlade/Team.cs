// Stand-in for a mission team: its side and banner colours, its formations (one per formation
// class) and the order controller of the player who commands it.
using System.Collections.Generic;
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
                _formations.Add(new Formation());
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
