// Stand-in for the fief part of a town or castle: its governor, the gold boosting its building
// work, its walls, its villages.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem
{
    public class Town : SettlementComponent
    {
        private readonly int _wallLevel;

        public bool IsCastle { get; private set; }

        public bool IsTown
        {
            get { return !IsCastle; }
        }

        public PartyBase Owner
        {
            get { return Settlement.Party; }
        }

        public TextObject Name
        {
            get { return Settlement.Name; }
        }

        public Hero Governor { get; internal set; }

        public bool IsTaken { get; internal set; }

        public IEnumerable<Village> Villages
        {
            get { return Settlement.All.Where(settlement => settlement.Village != null && settlement.Village.Bound == Settlement).Select(settlement => settlement.Village); }
        }

        public int BoostBuildingProcess { get; set; }

        public Town(Settlement settlement, bool isCastle, int wallLevel) : base(settlement)
        {
            IsCastle = isCastle;
            _wallLevel = wallLevel;
            settlement.Town = this;
        }

        /// <summary>
        /// In this stub the wall level is the number passed to the constructor and never changes.
        /// In the game it follows the level of the town's wall building.
        /// </summary>
        public int GetWallLevel()
        {
            return _wallLevel;
        }
    }
}
