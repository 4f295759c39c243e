// Stand-in for the campaign's crime rules: the crime rating a kind of crime earns.
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem.ComponentInterfaces
{
    public abstract class CrimeModel : GameModel
    {
        public enum CrimeType
        {
            Smuggling
        }

        public abstract float GetCrimeRatingOf(CrimeType crime, params object[] args);
    }
}
