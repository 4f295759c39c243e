/*
 * Defines what a character developer view model must offer: access to its HeroDeveloper, a way to
 * mark a skill as inspected, and a refresh of character values.
 */
using TaleWorlds.CampaignSystem.ViewModelCollection.CharacterDeveloper;

namespace TaleWorlds.CampaignSystem.ViewModelCollection.CharacterDeveloper
{
    public interface ICharacterDeveloperVM
    {
        HeroDeveloper GetCharacterDeveloper();

	void SetSkillAsInspected(SkillVM skill);

        void RefreshCharacterValues();
    }
}
