// Stand-in for a party moving on the campaign map: its name, rosters, leader and the settlement it is
// in.
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class MobileParty : MBObjectBase
    {
        public static MobileParty MainParty
        {
            get { return Campaign.Current?.MainParty; }
        }

        public PartyBase Party { get; private set; }

        public TextObject Name { get; set; }

        public TroopRoster MemberRoster
        {
            get { return Party.MemberRoster; }
        }

        public TroopRoster PrisonRoster
        {
            get { return Party.PrisonRoster; }
        }

        public bool IsActive { get; set; } = true;

        /// <summary>
        /// The first hero of the members.
        /// </summary>
        public Hero LeaderHero
        {
            get
            {
                for (int i = 0; i < MemberRoster.Count; i++)
                {
                    if (MemberRoster.GetCharacterAtIndex(i).IsHero)
                    {
                        return MemberRoster.GetCharacterAtIndex(i).HeroObject;
                    }
                }
                return null;
            }
        }

        public CharacterObject Leader
        {
            get { return LeaderHero?.CharacterObject; }
        }

        /// <summary>
        /// The settlement the party has entered, or null on the map.
        /// </summary>
        public Settlement CurrentSettlement { get; set; }

        public MobileParty(string stringId) : base(stringId)
        {
            Party = new PartyBase(this);
        }
    }
}
