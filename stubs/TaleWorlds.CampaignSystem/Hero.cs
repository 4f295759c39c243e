// Stand-in for a campaign hero: clan and companionship, culture, party and whereabouts, gold, skills,
// perks and relations, life state.
using System.Collections.Generic;
using TaleWorlds.Core;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class Hero : MBObjectBase
    {
        public enum CharacterStates
        {
            NotSpawned,
            Active,
            Fugitive,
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

        public Hero(string stringId, TextObject name, CharacterObject characterObject) : base(stringId)
        {
            Name = name;
            CharacterObject = characterObject;
            characterObject.HeroObject = this;
            HeroDeveloper = new HeroDeveloper(this);
            HeroState = CharacterStates.Active;
        }

        public override TextObject GetName()
        {
            return Name;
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
