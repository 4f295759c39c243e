// Stand-in for a faction on the campaign map, a clan or a kingdom: its name, leader and fiefs, the
// main hero's crime rating with it.
using System.Collections.Generic;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem
{
    public interface IFaction
    {
        TextObject Name { get; }

        Hero Leader { get; }

        bool IsKingdomFaction { get; }

        IEnumerable<Town> Fiefs { get; }

        float MainHeroCrimeRating { get; set; }
    }
}
