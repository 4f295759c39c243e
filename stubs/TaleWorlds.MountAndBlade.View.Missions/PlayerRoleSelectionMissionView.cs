// Stand-in for the game's own view of the player's role selection, which a UI's view overrides.
namespace TaleWorlds.MountAndBlade.View.Missions
{
    public class PlayerRoleSelectionMissionView : MissionView
    {
    }
}
