// Stand-in for the sandbox's wage model, with a plain figure: a troop earns 2 a day for each tier,
// counting from tier 0.
using TaleWorlds.CampaignSystem.ComponentInterfaces;

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents
{
    public class DefaultPartyWageModel : PartyWageModel
    {
        public override int GetCharacterWage(int tier)
        {
            return 2 * (tier + 1);
        }
    }
}
