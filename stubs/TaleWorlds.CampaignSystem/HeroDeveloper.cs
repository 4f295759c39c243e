// Stand-in for a hero's development: focus points per skill and the XP that raises skill levels.
using System.Collections.Generic;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public class HeroDeveloper
    {
        private readonly Dictionary<SkillObject, int> _focus = new Dictionary<SkillObject, int>();

        private readonly Dictionary<SkillObject, float> _skillXpProgress = new Dictionary<SkillObject, float>();

        public Hero Hero { get; private set; }

        public HeroDeveloper(Hero hero)
        {
            Hero = hero;
        }

        internal void AddFocus(SkillObject skill, int changeAmount)
        {
            _focus.TryGetValue(skill, out int focus);
            _focus[skill] = focus + changeAmount;
        }

        /// <summary>
        /// The skill's focus points.
        /// </summary>
        public float GetFocusFactor(SkillObject skill)
        {
            _focus.TryGetValue(skill, out int focus);
            return focus;
        }

        /// <summary>
        /// Adds to the XP gathered towards the next level; each time it reaches what the character
        /// development model asks for the next level, the skill goes up one level.
        /// </summary>
        public void AddSkillXp(SkillObject skill, float xpAmount)
        {
            _skillXpProgress.TryGetValue(skill, out float progress);
            progress += xpAmount;
            int xpForNextLevel = Campaign.Current.Models.CharacterDevelopmentModel.GetXpAmountForSkillLevelChange(Hero, skill, 1);
            while (xpForNextLevel > 0 && progress >= xpForNextLevel)
            {
                progress -= xpForNextLevel;
                Hero.SetSkillValue(skill, Hero.GetSkillValue(skill) + 1);
                xpForNextLevel = Campaign.Current.Models.CharacterDevelopmentModel.GetXpAmountForSkillLevelChange(Hero, skill, 1);
            }
            _skillXpProgress[skill] = progress;
        }
    }
}
