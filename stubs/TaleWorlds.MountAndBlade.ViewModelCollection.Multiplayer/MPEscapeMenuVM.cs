// Stand-in for the game's MPEscapeMenuVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.EscapeMenu;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MPEscapeMenuVM : EscapeMenuVM
    {
    }
}
