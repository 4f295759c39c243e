// Stand-in for the campaign map's game state: the menu open on it, and the simulation of the main
// party's battle started from it.
namespace TaleWorlds.CampaignSystem
{
    public class MapState : TaleWorlds.Core.GameState
    {
        /// <summary>
        /// The context of the menu open on the map, or null when none is open.
        /// </summary>
        public GameMenus.MenuContext MenuContext
        {
            get { return Campaign.Current.GameMenuManager.CurrentMenu != null ? Campaign.Current.GameMenuManager.MenuContext : null; }
        }

        public void StartBattleSimulation()
        {
            PlayerEncounter.Current.BattleSimulation.MapEvent.BeginPlayerSimulation();
        }
    }
}
