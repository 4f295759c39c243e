// Stand-in for the sandbox's character development model: the XP of skill levels from a table of
// the total XP each level needs (a plain 60 more per level).
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents
{
    public class DefaultCharacterDevelopmentModel : CharacterDevelopmentModel
    {
        private const int MaxSkillLevel = 1024;

        private int[] _xpRequiredForSkillLevel;

        public DefaultCharacterDevelopmentModel()
        {
            InitializeXpRequiredForSkillLevel();
        }

        private void InitializeXpRequiredForSkillLevel()
        {
            _xpRequiredForSkillLevel = new int[MaxSkillLevel];
            for (int i = 0; i < MaxSkillLevel; i++)
            {
                _xpRequiredForSkillLevel[i] = 60 * (i + 1);
            }
        }

        /// <summary>
        /// The total XP for a skill level; entry i of the table is level i + 1.
        /// </summary>
        private int GetXpRequiredForSkillLevel(int skillLevel)
        {
            return skillLevel <= 0 ? 0 : _xpRequiredForSkillLevel[System.Math.Min(skillLevel, _xpRequiredForSkillLevel.Length) - 1];
        }

        public override int GetXpAmountForSkillLevelChange(Hero hero, SkillObject skill, int skillLevelChange)
        {
            int skillLevel = hero.GetSkillValue(skill);
            return GetXpRequiredForSkillLevel(skillLevel + skillLevelChange) - GetXpRequiredForSkillLevel(skillLevel);
        }
    }
}
