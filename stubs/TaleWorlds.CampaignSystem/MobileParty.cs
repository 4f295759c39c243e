// Stand-in for a party moving on the campaign map: its name, rosters, leader, clan and army, the
// settlement it is in, where it is, its wages.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Library;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class MobileParty : MBObjectBase, IMapPoint
    {
        private Army _army;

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

        public static MobileParty ConversationParty
        {
            get { return Campaign.Current.ConversationManager.ConversationParty; }
        }

        /// <summary>
        /// The clan the party fights for when no hero leads it (a bandit party's clan).
        /// </summary>
        public Clan ActualClan { get; set; }

        public IFaction MapFaction
        {
            get { return LeaderHero?.MapFaction ?? ActualClan?.MapFaction; }
        }

        public bool IsBandit
        {
            get { return ActualClan != null && ActualClan.IsBanditFaction; }
        }

        public bool IsGarrison { get; internal set; }

        public bool IsMilitia { get; internal set; }

        public bool IsVillager { get; internal set; }

        public MapEvent MapEvent
        {
            get { return Party.MapEvent; }
        }

        public ItemRoster ItemRoster
        {
            get { return Party.ItemRoster; }
        }

        /// <summary>
        /// The army the party is in; setting it moves the party from its old army's parties to the
        /// new one's.
        /// </summary>
        public Army Army
        {
            get { return _army; }
            set
            {
                _army?.Parties.Remove(this);
                _army = value;
                _army?.Parties.Add(this);
            }
        }

        public Vec2 Position2D { get; set; }

        public float SeeingRange { get; set; } = 10f;

        /// <summary>
        /// From 0 (avoids fights) to 1.
        /// </summary>
        public float Aggressiveness { get; set; } = 1f;

        /// <summary>
        /// The most the party pays in wages a day; 0 for no limit.
        /// </summary>
        public int PaymentLimit { get; set; }

        public bool UnlimitedWage { get; set; }

        /// <summary>
        /// The daily wages of the troops that are no heroes, by the wage model.
        /// </summary>
        public int TotalWage
        {
            get
            {
                int wage = 0;
                for (int i = 0; i < MemberRoster.Count; i++)
                {
                    CharacterObject troop = MemberRoster.GetCharacterAtIndex(i);
                    wage += troop.IsHero ? 0 : Campaign.Current.Models.PartyWageModel.GetCharacterWage(troop.Tier) * MemberRoster.GetElementNumber(i);
                }
                return wage;
            }
        }

        /// <summary>
        /// The active parties within the radius of a position.
        /// </summary>
        public static IEnumerable<MobileParty> FindPartiesAroundPosition(Vec2 position, float radius)
        {
            return MBObjectManager.Instance.GetObjectTypeList<MobileParty>().Where(party => party.IsActive && party.Position2D.Distance(position) <= radius).ToList();
        }

        public void AddElementToMemberRoster(CharacterObject element, int numberToAdd, bool insertAtFront = false)
        {
            Party.AddElementToMemberRoster(element, numberToAdd, insertAtFront);
        }

        /// <summary>
        /// The orders given to the party (leave the main party alone, its initiative, where to move);
        /// no party AI runs on the stand-in map, so none is kept.
        /// </summary>
        public void SetDoNotAttackMainParty(int hours)
        {
        }

        public void SetInititave(float attackInitiative, float avoidInitiative, float hoursUntilReset)
        {
        }

        public void SetMoveModeHold()
        {
        }

        public void SetMoveDefendSettlement(Settlement settlement)
        {
        }

        public void SetMoveBesiegeSettlement(Settlement settlement)
        {
        }

        public void SetMoveRaidSettlement(Settlement settlement)
        {
        }

        public MobileParty(string stringId) : base(stringId)
        {
            Party = new PartyBase(this);
        }
    }
}
