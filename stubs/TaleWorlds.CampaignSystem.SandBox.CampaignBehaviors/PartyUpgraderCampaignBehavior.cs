// Stand-in for the sandbox's behaviour that upgrades each party's ready troops on its daily tick.
using TaleWorlds.CampaignSystem.Party;

namespace TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors
{
    public class PartyUpgraderCampaignBehavior : CampaignBehaviorBase
    {
        private readonly PartyUpgrader _partyUpgrader = new PartyUpgrader();

        public override void RegisterEvents()
        {
            CampaignEvents.DailyTickPartyEvent.AddNonSerializedListener(this, DailyTickParty);
        }

        public override void SyncData(IDataStore dataStore)
        {
        }

        private void DailyTickParty(MobileParty party)
        {
            _partyUpgrader.UpgradeReadyTroops(party.Party);
        }
    }
}
