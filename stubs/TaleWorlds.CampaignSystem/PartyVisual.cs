// Stand-in for how a party shows on the campaign map. The stand-in map draws nothing, so there is
// nothing to refresh.
namespace TaleWorlds.CampaignSystem
{
    public class PartyVisual
    {
        public void RefreshLevelMask(PartyBase party)
        {
        }
    }
}
