// Stand-in for the campaign action that destroys a party: it leaves its battle and the map.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class DestroyPartyAction
    {
        public static void Apply(PartyBase destroyerParty, MobileParty destroyedParty)
        {
            destroyedParty.Party.MapEventSide?.RemoveParty(destroyedParty.Party);
            destroyedParty.CurrentSettlement = null;
            destroyedParty.IsActive = false;
        }
    }
}
