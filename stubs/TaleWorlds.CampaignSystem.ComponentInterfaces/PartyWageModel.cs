// Stand-in for the campaign's wage rules: a troop's daily wage by its tier.
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem.ComponentInterfaces
{
    public abstract class PartyWageModel : GameModel
    {
        public abstract int GetCharacterWage(int tier);
    }
}
