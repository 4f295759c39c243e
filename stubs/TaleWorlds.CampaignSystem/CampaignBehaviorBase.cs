// Stand-in for the base of a campaign behaviour: it registers its event listeners and syncs its
// state with a save.
namespace TaleWorlds.CampaignSystem
{
    public abstract class CampaignBehaviorBase
    {
        public abstract void RegisterEvents();

        public abstract void SyncData(IDataStore dataStore);
    }
}
