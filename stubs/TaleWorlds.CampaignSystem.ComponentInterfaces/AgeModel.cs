// Stand-in for the campaign's age rules: the age at which a hero comes of age.
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem.ComponentInterfaces
{
    public abstract class AgeModel : GameModel
    {
        public abstract int HeroComesOfAge { get; }
    }
}
