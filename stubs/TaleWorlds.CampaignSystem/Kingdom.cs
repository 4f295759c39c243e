// Stand-in for a kingdom: its ruling clan and ruler, member clans, fiefs, armies and policies.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class Kingdom : MBObjectBase, IFaction
    {
        public static IReadOnlyList<Kingdom> All
        {
            get { return MBObjectManager.Instance.GetObjectTypeList<Kingdom>(); }
        }

        public TextObject Name { get; private set; }

        public Clan RulingClan { get; internal set; }

        public Hero Ruler
        {
            get { return RulingClan?.Leader; }
        }

        public Hero Leader
        {
            get { return Ruler; }
        }

        public float MainHeroCrimeRating { get; set; }

        public bool IsKingdomFaction
        {
            get { return true; }
        }

        public IEnumerable<Clan> Clans
        {
            get { return Clan.All.Where(clan => clan.Kingdom == this); }
        }

        public IEnumerable<Town> Fiefs
        {
            get { return Clans.SelectMany(clan => clan.Fiefs); }
        }

        public List<Army> Armies { get; } = new List<Army>();

        public List<PolicyObject> ActivePolicies { get; } = new List<PolicyObject>();

        public Kingdom(string stringId, TextObject name) : base(stringId)
        {
            Name = name;
        }
    }
}
