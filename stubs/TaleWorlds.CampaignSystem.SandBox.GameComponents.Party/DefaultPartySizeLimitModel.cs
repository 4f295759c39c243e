// Stand-in for the sandbox's party size model: a plain 100 members for every party.
using System.Runtime.CompilerServices;
using TaleWorlds.CampaignSystem.ComponentInterfaces;

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents.Party
{
    /// <summary>
    /// Each party gets 100; a mobile party's figure goes through an ExplainedNumber given no
    /// additions.
    /// </summary>
    public class DefaultPartySizeLimitModel : PartySizeLimitModel
    {
        private const int BaseMemberSizeLimit = 100;

        public override int GetPartyMemberSizeLimit(PartyBase party, StatExplainer explanation = null)
        {
            return party.MobileParty != null ? CalculateMobilePartyMemberSizeLimit(party.MobileParty, explanation) : BaseMemberSizeLimit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CalculateMobilePartyMemberSizeLimit(MobileParty party, StatExplainer explanation)
        {
            ExplainedNumber result = new ExplainedNumber(BaseMemberSizeLimit, explanation);
            return (int)result.ResultNumber;
        }
    }
}
