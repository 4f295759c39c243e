// Stand-in for the sandbox's crime model, with a plain figure: smuggling earns 10.
using TaleWorlds.CampaignSystem.ComponentInterfaces;

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents
{
    public class DefaultCrimeModel : CrimeModel
    {
        public override float GetCrimeRatingOf(CrimeType crime, params object[] args)
        {
            return 10f;
        }
    }
}
