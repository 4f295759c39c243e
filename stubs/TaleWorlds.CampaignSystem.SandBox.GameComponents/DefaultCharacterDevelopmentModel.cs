// Stand-in for the sandbox's character development model, with plain figures: a learning limit of
// 10 per attribute point and 30 per focus point; a learning rate of 1 raised by 0.4 per attribute
// point and by 1 per focus point; 1000 skill points for each character level above the first; the
// XP of skill levels from a table of the total XP each level needs (a plain 60 more per level).
using System.Runtime.CompilerServices;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using TaleWorlds.Core;
using TaleWorlds.Localization;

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeXpRequiredForSkillLevel()
        {
            _xpRequiredForSkillLevel = new int[MaxSkillLevel];
            for (int i = 0; i < MaxSkillLevel; i++)
            {
                _xpRequiredForSkillLevel[i] = 60 * (i + 1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int CalculateLearningLimit(int attributeValue, int focusValue, TextObject attributeName, StatExplainer explainer = null)
        {
            ExplainedNumber limit = new ExplainedNumber(0f, explainer);
            limit.Add(attributeValue * 10, attributeName);
            limit.Add(focusValue * 30, new TextObject("Skill Focus"));
            return (int)limit.ResultNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override float CalculateLearningRate(int attributeValue, int focusValue, int skillValue, int characterLevel, TextObject attributeName, StatExplainer explainer = null)
        {
            ExplainedNumber rate = new ExplainedNumber(1f, explainer);
            rate.AddFactor(0.4f * attributeValue, attributeName);
            rate.AddFactor(focusValue, new TextObject("Skill Focus"));
            return rate.ResultNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int SkillsRequiredForLevel(int level)
        {
            return level <= 1 ? 0 : 1000 * (level - 1);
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
