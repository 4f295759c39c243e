// Stand-in for a settlement on the campaign map: a town or a castle (with its Town part), its
// owner clan, culture and party.
using System.Collections.Generic;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class Settlement : MBObjectBase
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

        public bool HasTournament
        {
            get { return Town != null && Campaign.Current.TournamentManager.GetTournamentGame(Town) != null; }
        }

        public Settlement(string stringId, TextObject name) : base(stringId)
        {
            Name = name;
            Party = new PartyBase(this);
        }

        public override TextObject GetName()
        {
            return Name;
        }

        public T GetComponent<T>() where T : class
        {
            return Town as T;
        }
    }
}
