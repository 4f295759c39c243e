// Stand-in for a skill's view model on the character development screen.
using TaleWorlds.Library;

namespace TaleWorlds.CampaignSystem.ViewModelCollection.CharacterDeveloper
{
    public class SkillVM : ViewModel
    {
    }
}
