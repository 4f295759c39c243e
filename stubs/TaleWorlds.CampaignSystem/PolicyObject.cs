// Stand-in for a kingdom policy, and the game's policies the parts read.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class PolicyObject : MBObjectBase
    {
        public PolicyObject(string stringId) : base(stringId)
        {
        }
    }

    public static class DefaultPolicies
    {
        public static PolicyObject Cantons
        {
            get { return MBObjectManager.Instance.GetObject<PolicyObject>("policy_cantons"); }
        }

        internal static void Register(MBObjectManager objectManager)
        {
            objectManager.RegisterObject(new PolicyObject("policy_cantons"));
        }
    }
}
