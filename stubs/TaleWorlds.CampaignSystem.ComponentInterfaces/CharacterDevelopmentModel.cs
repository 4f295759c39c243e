// Stand-in for the campaign's character development rules.
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem.ComponentInterfaces
{
    public abstract class CharacterDevelopmentModel : GameModel
    {
        public abstract int GetXpAmountForSkillLevelChange(Hero hero, SkillObject skill, int skillLevelChange);
    }
}
