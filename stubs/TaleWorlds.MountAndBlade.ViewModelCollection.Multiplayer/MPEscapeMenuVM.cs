// Stand-in for the game's MPEscapeMenuVM, the escape menu's view model as the multiplayer screen binds it.
using TaleWorlds.MountAndBlade.ViewModelCollection.EscapeMenu;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MPEscapeMenuVM : EscapeMenuVM
    {
    }
}
