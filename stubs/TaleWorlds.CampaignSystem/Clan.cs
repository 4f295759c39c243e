// Stand-in for a clan: its leader, heroes, renown, tier and the settlements it owns; its gold is its
// leader's. As a faction it stands for itself, or for its kingdom when it is in one.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class Clan : MBObjectBase, IFaction
    {
        private readonly List<Hero> _heroes = new List<Hero>();

        public static IReadOnlyList<Clan> All
        {
            get { return MBObjectManager.Instance.GetObjectTypeList<Clan>(); }
        }

        public TextObject Name { get; private set; }

        public Hero Leader { get; internal set; }

        public float Renown { get; set; }

        public int Tier { get; internal set; }

        public int Gold
        {
            get { return Leader?.Gold ?? 0; }
        }

        public IReadOnlyList<Hero> Heroes
        {
            get { return _heroes; }
        }

        public IReadOnlyList<Settlement> Settlements
        {
            get { return Settlement.All.Where(settlement => settlement.OwnerClan == this).ToList(); }
        }

        public static Clan PlayerClan
        {
            get { return Hero.MainHero?.Clan; }
        }

        public Kingdom Kingdom { get; internal set; }

        public IFaction MapFaction
        {
            get { return Kingdom ?? (IFaction)this; }
        }

        public CultureObject Culture { get; internal set; }

        public bool IsMinorFaction { get; internal set; }

        public bool IsBanditFaction { get; internal set; }

        public float MainHeroCrimeRating { get; set; }

        public bool IsKingdomFaction
        {
            get { return false; }
        }

        public IEnumerable<Town> Fiefs
        {
            get { return Settlements.Where(settlement => settlement.Town != null).Select(settlement => settlement.Town); }
        }

        public Clan(string stringId, TextObject name) : base(stringId)
        {
            Name = name;
        }

        internal void AddHero(Hero hero)
        {
            _heroes.Add(hero);
        }

        internal void RemoveHero(Hero hero)
        {
            _heroes.Remove(hero);
        }
    }
}
