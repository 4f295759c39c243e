// Stand-in for the game's MPVoicePlayerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.HUDExtensions
{
    public class MPVoicePlayerVM : ViewModel
    {
    }
}
