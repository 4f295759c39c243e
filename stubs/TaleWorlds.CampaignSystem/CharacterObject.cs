// Stand-in for a campaign character: a troop kind with its tier and occupation, or the character
// of a hero.
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public class CharacterObject : BasicCharacterObject
    {
        public static CharacterObject PlayerCharacter
        {
            get { return Hero.MainHero?.CharacterObject; }
        }

        public Hero HeroObject { get; internal set; }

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
