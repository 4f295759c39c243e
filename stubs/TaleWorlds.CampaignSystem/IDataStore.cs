// Stand-in for the store a campaign behaviour syncs its fields with when the game saves or loads.
namespace TaleWorlds.CampaignSystem
{
    public interface IDataStore
    {
        bool SyncData<T>(string key, ref T data);
    }
}
