// Stand-in for a campaign character: a troop kind with its tier and occupation, or the character
// of a hero.
using TaleWorlds.Core;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem
{
    public class CharacterObject : BasicCharacterObject
    {
        public static CharacterObject PlayerCharacter
        {
            get { return Hero.MainHero?.CharacterObject; }
        }

        public Hero HeroObject { get; internal set; }

        /// <summary>
        /// A hero's character bears the hero's name.
        /// </summary>
        public override TextObject Name
        {
            get { return HeroObject != null ? HeroObject.Name : base.Name; }
        }

        public override bool IsHero
        {
            get { return HeroObject != null; }
        }

        public int Tier { get; set; }

        public Occupation Occupation { get; set; }

        public CharacterObject(string stringId) : base(stringId)
        {
        }
    }
}
