// Stand-in for what a campaign behaviour is to the campaign: it registers its events and syncs
// its state with a save.
namespace TaleWorlds.CampaignSystem
{
    public interface ICampaignBehavior
    {
        void RegisterEvents();

        void SyncData(IDataStore dataStore);
    }
}
