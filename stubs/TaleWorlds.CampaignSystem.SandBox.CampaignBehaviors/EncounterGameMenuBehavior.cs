// Stand-in for the sandbox's encounter menus behaviour (town, arena, back streets): the menus are
// the game menu manager's here, so it only gives its subclasses a behaviour with nothing to save.
namespace TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors
{
    public class EncounterGameMenuBehavior : CampaignBehaviorBase
    {
        public override void RegisterEvents()
        {
        }

        public override void SyncData(IDataStore dataStore)
        {
        }
    }
}
