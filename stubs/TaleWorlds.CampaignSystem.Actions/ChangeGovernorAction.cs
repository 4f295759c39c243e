// Stand-in for the campaign action that appoints a town's governor and fires the governor-changed
// event.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class ChangeGovernorAction
    {
        public static void Apply(Town fortification, Hero governor)
        {
            Hero oldGovernor = fortification.Governor;
            fortification.Governor = governor;
            CampaignEvents.OnGovernorChangedEvent.Invoke(fortification, oldGovernor, governor);
        }
    }
}
