// Stand-in for the singleplayer mission's pause (escape) menu view: the host's Escape key opens and
// closes it.
using TaleWorlds.MountAndBlade.View.Missions;

namespace TaleWorlds.MountAndBlade.GauntletUI
{
    public class GauntletMissionSingleplayerEscapeMenu : MissionView
    {
        public bool IsActive { get; private set; }

        public void OnEscape()
        {
            IsActive = !IsActive;
        }
    }
}
