// Stand-in for a point on the campaign map (a party or a settlement).
namespace TaleWorlds.CampaignSystem
{
    public interface IMapPoint
    {
    }
}
