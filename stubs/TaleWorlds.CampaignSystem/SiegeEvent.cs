// Stand-in for a siege of a settlement.
namespace TaleWorlds.CampaignSystem
{
    public class SiegeEvent
    {
        public Settlement BesiegedSettlement { get; private set; }

        public SiegeEvent(Settlement besiegedSettlement)
        {
            BesiegedSettlement = besiegedSettlement;
        }
    }
}
