// Stand-in for the village part of a settlement: its state and the town or castle it is bound to.
namespace TaleWorlds.CampaignSystem
{
    public class Village : SettlementComponent
    {
        public enum VillageStates
        {
            Normal,
            Looted
        }

        public VillageStates VillageState { get; set; }

        /// <summary>
        /// The town or castle the village belongs to.
        /// </summary>
        public Settlement Bound { get; private set; }

        /// <summary>
        /// The town the village trades with: its bound town, or the town its castle trades with.
        /// </summary>
        public Settlement TradeBound { get; internal set; }

        public Village(Settlement settlement, Settlement bound) : base(settlement)
        {
            Bound = bound;
            TradeBound = bound;
            settlement.Village = this;
        }
    }
}
