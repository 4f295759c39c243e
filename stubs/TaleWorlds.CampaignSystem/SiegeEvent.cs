// Stand-in for a siege of a settlement.
namespace TaleWorlds.CampaignSystem
{
    public class SiegeEvent
    {
    }
}
