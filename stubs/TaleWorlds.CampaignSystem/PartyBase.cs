// Stand-in for a party as the campaign counts it, on the map (a mobile party) or in a settlement:
// its name, members and prisoners.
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
