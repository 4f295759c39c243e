// Stand-in for a party as the campaign counts it, on the map (a mobile party) or in a settlement:
// its name, members and prisoners, its goods, the battle it is in and on which side.
using TaleWorlds.Core;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem
{
    public class PartyBase
    {
        public static PartyBase MainParty
        {
            get { return MobileParty.MainParty?.Party; }
        }

        public MobileParty MobileParty { get; private set; }

        public Settlement Settlement { get; private set; }

        public TextObject Name
        {
            get { return MobileParty != null ? MobileParty.Name : Settlement.Name; }
        }

        public TroopRoster MemberRoster { get; private set; }

        public Hero LeaderHero
        {
            get { return MobileParty?.LeaderHero; }
        }

        public TroopRoster PrisonRoster { get; private set; }

        public ItemRoster ItemRoster { get; } = new ItemRoster();

        public PartyVisual Visuals { get; } = new PartyVisual();

        public MapEvent MapEvent
        {
            get { return MapEventSide?.MapEvent; }
        }

        public MapEventSide MapEventSide { get; internal set; }

        public BattleSideEnum Side
        {
            get { return MapEventSide?.MissionSide ?? BattleSideEnum.None; }
        }

        public BattleSideEnum OpponentSide
        {
            get { return Side.GetOppositeSide(); }
        }

        public bool IsMobile
        {
            get { return MobileParty != null; }
        }

        public bool IsSettlement
        {
            get { return Settlement != null; }
        }

        /// <summary>
        /// The first character of the members.
        /// </summary>
        public CharacterObject Leader
        {
            get { return MemberRoster.Count > 0 ? MemberRoster.GetCharacterAtIndex(0) : null; }
        }

        /// <summary>
        /// Who pays for the party: its leader, or the clan leader of the settlement.
        /// </summary>
        public Hero Owner
        {
            get { return IsMobile ? LeaderHero : Settlement.OwnerClan?.Leader; }
        }

        public IFaction MapFaction
        {
            get { return IsMobile ? MobileParty.MapFaction : Settlement.MapFaction; }
        }

        public CultureObject Culture
        {
            get { return LeaderHero?.Culture ?? MobileParty?.ActualClan?.Culture ?? Settlement?.Culture; }
        }

        public int NumberOfAllMembers
        {
            get { return MemberRoster.TotalManCount; }
        }

        public int NumberOfMenWithHorse
        {
            get
            {
                int count = 0;
                for (int i = 0; i < MemberRoster.Count; i++)
                {
                    count += MemberRoster.GetCharacterAtIndex(i).IsMounted ? MemberRoster.GetElementNumber(i) : 0;
                }
                return count;
            }
        }

        /// <summary>
        /// What the party weighs in a fight: its men who are not wounded.
        /// </summary>
        public float TotalStrength
        {
            get { return MemberRoster.TotalManCount - MemberRoster.TotalWounded; }
        }

        public void AddElementToMemberRoster(CharacterObject element, int numberToAdd, bool insertAtFront = false)
        {
            MemberRoster.AddToCounts(element, numberToAdd, insertAtFront);
        }

        public PartyBase(MobileParty mobileParty) : this()
        {
            MobileParty = mobileParty;
        }

        public PartyBase(Settlement settlement) : this()
        {
            Settlement = settlement;
        }

        private PartyBase()
        {
            MemberRoster = new TroopRoster(this, false);
            PrisonRoster = new TroopRoster(this, true);
        }
    }
}
