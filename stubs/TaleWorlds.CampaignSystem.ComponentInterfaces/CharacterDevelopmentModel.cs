// Stand-in for the campaign's character development rules: learning limits and rates, the skill
// points each character level needs and the XP of skill levels.
using TaleWorlds.Core;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem.ComponentInterfaces
{
    public abstract class CharacterDevelopmentModel : GameModel
    {
        public abstract int CalculateLearningLimit(int attributeValue, int focusValue, TextObject attributeName, StatExplainer explainer = null);

        public abstract float CalculateLearningRate(int attributeValue, int focusValue, int skillValue, int characterLevel, TextObject attributeName, StatExplainer explainer = null);

        public abstract int SkillsRequiredForLevel(int level);

        public abstract int GetXpAmountForSkillLevelChange(Hero hero, SkillObject skill, int skillLevelChange);
    }
}
