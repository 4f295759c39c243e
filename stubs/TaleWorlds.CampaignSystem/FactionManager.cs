// Stand-in for the campaign's wars between map factions (a clan in a kingdom is at war as its
// kingdom is); a bandit clan is at war with every other faction.
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem
{
    public class FactionManager
    {
        private readonly HashSet<(IFaction, IFaction)> _wars = new HashSet<(IFaction, IFaction)>();

        private static IFaction MapFactionOf(IFaction faction)
        {
            return faction is Clan clan ? clan.MapFaction : faction;
        }

        public static bool IsAtWarAgainstFaction(IFaction faction1, IFaction faction2)
        {
            faction1 = MapFactionOf(faction1);
            faction2 = MapFactionOf(faction2);
            if (faction1 == null || faction2 == null || faction1 == faction2)
            {
                return false;
            }
            return (faction1 as Clan)?.IsBanditFaction == true || (faction2 as Clan)?.IsBanditFaction == true || Campaign.Current.FactionManager._wars.Contains((faction1, faction2));
        }

        public static bool IsAlliedWithFaction(IFaction faction1, IFaction faction2)
        {
            return faction1 != null && MapFactionOf(faction1) == MapFactionOf(faction2);
        }

        internal static void DeclareWar(IFaction faction1, IFaction faction2)
        {
            faction1 = MapFactionOf(faction1);
            faction2 = MapFactionOf(faction2);
            Campaign.Current.FactionManager._wars.Add((faction1, faction2));
            Campaign.Current.FactionManager._wars.Add((faction2, faction1));
        }

        internal static void SetNeutral(IFaction faction1, IFaction faction2)
        {
            faction1 = MapFactionOf(faction1);
            faction2 = MapFactionOf(faction2);
            Campaign.Current.FactionManager._wars.Remove((faction1, faction2));
            Campaign.Current.FactionManager._wars.Remove((faction2, faction1));
        }
    }
}
