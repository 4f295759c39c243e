// Stand-in for a settlement on the campaign map: a town or a castle (with its Town part), a village
// or a hideout, its owner clan, culture, party, the parties in it, its goods, prosperity, militia
// and hit points.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Library;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class Settlement : MBObjectBase, IMapPoint
    {
        public static IReadOnlyList<Settlement> All
        {
            get { return MBObjectManager.Instance.GetObjectTypeList<Settlement>(); }
        }

        /// <summary>
        /// The settlement the main party is in, or null on the map.
        /// </summary>
        public static Settlement CurrentSettlement
        {
            get { return MobileParty.MainParty?.CurrentSettlement; }
        }

        public TextObject Name { get; private set; }

        public Town Town { get; internal set; }

        public Clan OwnerClan { get; internal set; }

        public CultureObject Culture { get; internal set; }

        public PartyBase Party { get; private set; }

        public bool IsTown
        {
            get { return Town != null && Town.IsTown; }
        }

        public bool IsCastle
        {
            get { return Town != null && Town.IsCastle; }
        }

        public Village Village { get; internal set; }

        public Hideout Hideout { get; internal set; }

        public bool IsVillage
        {
            get { return Village != null; }
        }

        public bool IsHideout
        {
            get { return Hideout != null; }
        }

        public bool IsFortification
        {
            get { return Town != null; }
        }

        /// <summary>
        /// The owner clan's map faction.
        /// </summary>
        public IFaction MapFaction
        {
            get { return OwnerClan?.MapFaction; }
        }

        /// <summary>
        /// The mobile parties that have entered the settlement.
        /// </summary>
        public List<MobileParty> Parties
        {
            get { return MBObjectManager.Instance.GetObjectTypeList<MobileParty>().Where(party => party.CurrentSettlement == this).ToList(); }
        }

        public ItemRoster ItemRoster
        {
            get { return Party.ItemRoster; }
        }

        public SiegeEvent SiegeEvent { get; internal set; }

        public Vec2 Position2D { get; internal set; }

        public float Prosperity { get; set; }

        public float Militia { get; set; }

        /// <summary>
        /// The settlement's health as a fraction, 1 when whole.
        /// </summary>
        public float SettlementHitPoints { get; set; } = 1f;

        public static IEnumerable<Settlement> FindAll(System.Func<Settlement, bool> predicate)
        {
            return All.Where(predicate);
        }

        /// <summary>
        /// What the settlement is worth: its prosperity.
        /// </summary>
        public float GetValue()
        {
            return Prosperity;
        }

        public bool HasTournament
        {
            get { return Town != null && Campaign.Current.TournamentManager.GetTournamentGame(Town) != null; }
        }

        public Settlement(string stringId, TextObject name) : base(stringId)
        {
            Name = name;
            Party = new PartyBase(this);
        }

        public T GetComponent<T>() where T : class
        {
            return (Town as T) ?? (Village as T) ?? (Hideout as T);
        }
    }
}
