// Stand-in for the campaign action that puts two factions at war.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class DeclareWarAction
    {
        public static void ApplyDeclareWarOverSettlement(IFaction faction1, IFaction faction2)
        {
            FactionManager.DeclareWar(faction1, faction2);
        }
    }
}
