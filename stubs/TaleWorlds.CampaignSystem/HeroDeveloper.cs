// Stand-in for a hero's development: focus points per skill, the XP that raises skill levels, the
// starting skills and the level they make.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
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

        public void SetInitialSkillLevel(SkillObject skill, int newSkillValue)
        {
            Hero.SetSkillValue(skill, newSkillValue);
        }

        /// <summary>
        /// The hero's level becomes the highest whose required skill points (the character
        /// development model's) the XP of the hero's skill levels reaches.
        /// </summary>
        public void CheckInitialLevel()
        {
            CharacterDevelopmentModel model = Campaign.Current.Models.CharacterDevelopmentModel;
            // A skill level's XP is what the model takes away when the skill drops to zero.
            int totalXp = SkillObject.All.Sum(skill => -model.GetXpAmountForSkillLevelChange(Hero, skill, -Hero.GetSkillValue(skill)));
            int level = 1;
            while (model.SkillsRequiredForLevel(level + 1) <= totalXp)
            {
                level++;
            }
            Hero.CharacterObject.Level = level;
        }
    }
}
