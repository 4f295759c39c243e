// Stand-in for the campaign's party size rules: how many members a party may have.
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem.ComponentInterfaces
{
    public abstract class PartySizeLimitModel : GameModel
    {
        public abstract int GetPartyMemberSizeLimit(PartyBase party, StatExplainer explanation = null);
    }
}
