// Stand-in for the sandbox's age model: heroes come of age at 18.
using TaleWorlds.CampaignSystem.ComponentInterfaces;

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents
{
    public class DefaultAgeModel : AgeModel
    {
        public override int HeroComesOfAge
        {
            get { return 18; }
        }
    }
}
