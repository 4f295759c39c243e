// Stand-in for the game's MissionSiegeEngineMarkerTargetVM, a view model the generated screens bind; they show none of its properties.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.FlagMarker.Targets
{
    public class MissionSiegeEngineMarkerTargetVM : ViewModel
    {
    }
}
