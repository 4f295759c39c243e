// Stand-in for the hideout part of a settlement (a bandit lair), and the call that asks a
// settlement whether it is one.
namespace TaleWorlds.CampaignSystem
{
    public class Hideout : SettlementComponent
    {
        public Hideout(Settlement settlement) : base(settlement)
        {
            settlement.Hideout = this;
        }
    }

    public static class HideoutExtensions
    {
        public static bool IsHideout(this Settlement settlement)
        {
            return settlement.IsHideout;
        }
    }
}
