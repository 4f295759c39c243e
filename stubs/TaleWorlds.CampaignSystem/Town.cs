// Stand-in for the fief part of a town or castle: its governor, the gold boosting its building
// work, its walls.
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class Town : MBObjectBase
    {
        private readonly int _wallLevel;

        public Settlement Settlement { get; private set; }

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

        public int BoostBuildingProcess { get; set; }

        public Town(Settlement settlement, bool isCastle, int wallLevel) : base(settlement.StringId)
        {
            Settlement = settlement;
            IsCastle = isCastle;
            _wallLevel = wallLevel;
            settlement.Town = this;
        }

        public int GetWallLevel()
        {
            return _wallLevel;
        }
    }
}
