// Stand-in for the campaign action that changes a village's state.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class ChangeVillageStateAction
    {
        public static void ApplyBySettingToNormal(Settlement settlement)
        {
            settlement.Village.VillageState = Village.VillageStates.Normal;
        }
    }
}
