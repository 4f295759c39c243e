// Stand-in for a campaign hero: clan and companionship, culture, party and whereabouts, gold, skills,
// perks, traits and relations, family, life state, the recruits a notable offers.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Core;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class Hero : MBObjectBase
    {
        public enum CharacterStates
        {
            Active,
            Dead
        }

        /// <summary>
        /// The age from which a hero counts as an adult.
        /// </summary>
        private const float AdultAge = 18f;

        private readonly CharacterSkills _skills = new CharacterSkills();

        private readonly Dictionary<Hero, int> _relations = new Dictionary<Hero, int>();

        private readonly HashSet<PerkObject> _perks = new HashSet<PerkObject>();

        private Clan _clan;

        private Settlement _cachedLastSeenPlace;

        private readonly List<Hero> _children = new List<Hero>();

        private Hero _mother;

        private Hero _father;

        public static Hero MainHero
        {
            get { return Campaign.Current?.MainHero; }
        }

        public TextObject Name { get; internal set; }

        public CharacterObject CharacterObject { get; private set; }

        public HeroDeveloper HeroDeveloper { get; private set; }

        public bool IsFemale { get; internal set; }

        public float Age { get; internal set; }

        public bool IsChild
        {
            // This stub fixes adulthood at 18; in the game, the age model's coming-of-age value
            // decides who counts as a child.
            get { return Age < AdultAge; }
        }

        public CharacterStates HeroState { get; private set; }

        public bool IsAlive
        {
            get { return HeroState != CharacterStates.Dead; }
        }

        public bool IsNoble { get; set; }

        public bool IsWanderer
        {
            get { return CharacterObject.Occupation == Occupation.Wanderer; }
        }

        public bool IsHumanPlayerCharacter
        {
            get { return this == MainHero; }
        }

        public Clan Clan
        {
            get { return _clan; }
            set
            {
                _clan?.RemoveHero(this);
                _clan = value;
                _clan?.AddHero(this);
            }
        }

        public Clan CompanionOf { get; set; }

        public CultureObject Culture { get; set; }

        public Hero Spouse { get; internal set; }

        public int Gold { get; private set; }

        public MobileParty PartyBelongedTo { get; internal set; }

        public Settlement CurrentSettlement { get; internal set; }

        public Settlement HomeSettlement { get; internal set; }

        public Settlement LastSeenPlace { get; private set; }

        public static Hero OneToOneConversationHero
        {
            get { return Campaign.Current.ConversationManager.OneToOneConversationHero; }
        }

        public static IEnumerable<Hero> AllAliveHeroes
        {
            get { return MBObjectManager.Instance.GetObjectTypeList<Hero>().Where(hero => hero.IsAlive); }
        }

        public Occupation Occupation
        {
            get { return CharacterObject.Occupation; }
        }

        public bool IsMerchant => Occupation == Occupation.Merchant;

        public bool IsGangLeader => Occupation == Occupation.GangLeader;

        public bool IsArtisan => Occupation == Occupation.Artisan;

        public bool IsPreacher => Occupation == Occupation.Preacher;

        public bool IsHeadman => Occupation == Occupation.Headman;

        public bool IsRuralNotable => Occupation == Occupation.RuralNotable;

        public bool IsMinorFactionHero
        {
            get { return Clan != null && Clan.IsMinorFaction; }
        }

        /// <summary>
        /// The clan's (or, for a companion, the employing clan's) map faction; else the home
        /// settlement's.
        /// </summary>
        public IFaction MapFaction
        {
            get { return Clan?.MapFaction ?? CompanionOf?.MapFaction ?? HomeSettlement?.MapFaction; }
        }

        public Hero Mother
        {
            get { return _mother; }
            internal set { _mother?._children.Remove(this); _mother = value; value?._children.Add(this); }
        }

        public Hero Father
        {
            get { return _father; }
            internal set { _father?._children.Remove(this); _father = value; value?._children.Add(this); }
        }

        public IReadOnlyList<Hero> Children
        {
            get { return _children; }
        }

        /// <summary>
        /// The party holding the hero prisoner, or null.
        /// </summary>
        public PartyBase PartyBelongedToAsPrisoner { get; internal set; }

        public bool IsPrisoner
        {
            get { return PartyBelongedToAsPrisoner != null; }
        }

        /// <summary>
        /// The town or castle the hero governs, or null.
        /// </summary>
        public Town GovernorOf
        {
            get { return Settlement.All.Select(settlement => settlement.Town).FirstOrDefault(town => town != null && town.Governor == this); }
        }

        public bool IsWounded { get; internal set; }

        public bool Noncombatant { get; internal set; }

        /// <summary>
        /// The kinds of recruit a notable offers, one per slot (null when the slot is empty).
        /// </summary>
        public CharacterObject[] VolunteerTypes { get; } = new CharacterObject[6];

        /// <summary>
        /// The companions of the hero's clan in the hero's party.
        /// </summary>
        public IEnumerable<Hero> CompanionsInParty
        {
            get
            {
                List<Hero> companions = new List<Hero>();
                for (int i = 0; PartyBelongedTo != null && i < PartyBelongedTo.MemberRoster.Count; i++)
                {
                    Hero hero = PartyBelongedTo.MemberRoster.GetCharacterAtIndex(i).HeroObject;
                    if (hero != null && hero.CompanionOf != null && hero.CompanionOf == Clan)
                    {
                        companions.Add(hero);
                    }
                }
                return companions;
            }
        }

        public static IEnumerable<Hero> FindAll(System.Func<Hero, bool> predicate)
        {
            return MBObjectManager.Instance.GetObjectTypeList<Hero>().Where(predicate);
        }

        public int GetTraitLevel(TraitObject trait)
        {
            return CharacterObject.GetTraitLevel(trait);
        }

        public void SetTraitLevel(TraitObject trait, int value)
        {
            CharacterObject.SetTraitLevel(trait, value);
        }

        public float GetRelationWithPlayer()
        {
            return GetRelation(MainHero);
        }

        /// <summary>
        /// The relation of the hero's clan leader (the hero when clanless) with the main hero.
        /// </summary>
        public int GetUnmodifiedClanLeaderRelationshipWithPlayer()
        {
            return (Clan?.Leader ?? this).GetRelation(MainHero);
        }

        public Hero(string stringId, TextObject name, CharacterObject characterObject) : base(stringId)
        {
            Name = name;
            CharacterObject = characterObject;
            characterObject.HeroObject = this;
            HeroDeveloper = new HeroDeveloper(this);
            HeroState = CharacterStates.Active;
        }

        public void ChangeState(CharacterStates newState)
        {
            HeroState = newState;
        }

        public void ChangeHeroGold(int changeAmount)
        {
            Gold += changeAmount;
        }

        public int GetSkillValue(SkillObject skill)
        {
            return _skills.GetPropertyValue(skill);
        }

        internal void SetSkillValue(SkillObject skill, int value)
        {
            _skills.SetPropertyValue(skill, value);
        }

        public void AddSkillXp(SkillObject skill, float xpAmount)
        {
            HeroDeveloper.AddSkillXp(skill, xpAmount);
        }

        public bool GetPerkValue(PerkObject perk)
        {
            return _perks.Contains(perk);
        }

        /// <summary>
        /// The hero takes the perk (true) or loses it (false).
        /// </summary>
        public void SetPerkValue(PerkObject perk, bool value)
        {
            if (value)
            {
                _perks.Add(perk);
            }
            else
            {
                _perks.Remove(perk);
            }
        }

        public int GetRelation(Hero otherHero)
        {
            _relations.TryGetValue(otherHero, out int relation);
            return relation;
        }

        internal static void SetRelation(Hero hero, Hero otherHero, int value)
        {
            hero._relations[otherHero] = value;
            otherHero._relations[hero] = value;
        }

        /// <summary>
        /// Notes where the hero was seen; SyncLastSeenInformation makes it the last-seen place.
        /// </summary>
        public void CacheLastSeenInformation(Settlement settlement, bool isActualLocation)
        {
            _cachedLastSeenPlace = settlement;
        }

        public void SyncLastSeenInformation()
        {
            LastSeenPlace = _cachedLastSeenPlace;
        }
    }
}
