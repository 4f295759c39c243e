// Stand-in for what a party on the map is set to do, and a scored choice of it for a target.
namespace TaleWorlds.CampaignSystem
{
    public enum AiBehavior
    {
        EngageParty
    }

    public struct AIBehaviorTuple
    {
        public IMapPoint Party;

        public AiBehavior AiBehavior;

        public bool WillGatherArmy;

        public AIBehaviorTuple(IMapPoint party, AiBehavior aiBehavior, bool willGatherArmy = false)
        {
            Party = party;
            AiBehavior = aiBehavior;
            WillGatherArmy = willGatherArmy;
        }
    }
}
