// Stand-in for the base of a settlement's part (its town, village or hideout).
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class SettlementComponent : MBObjectBase
    {
        public Settlement Settlement { get; private set; }

        public SettlementComponent(Settlement settlement) : base(settlement.StringId)
        {
            Settlement = settlement;
        }
    }
}
