// Stand-in for the sandbox's crime model, with plain figures: smuggling earns 10, assault 30.
using TaleWorlds.CampaignSystem.ComponentInterfaces;

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents
{
    public class DefaultCrimeModel : CrimeModel
    {
        public override float GetCrimeRatingOf(CrimeType crime, params object[] args)
        {
            return crime == CrimeType.Smuggling ? 10f : 30f;
        }
    }
}
