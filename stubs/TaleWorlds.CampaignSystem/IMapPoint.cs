// Stand-in for a point on the campaign map (a party or a settlement).
using TaleWorlds.Library;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem
{
    public interface IMapPoint
    {
        TextObject Name { get; }

        Vec2 Position2D { get; }
    }
}
