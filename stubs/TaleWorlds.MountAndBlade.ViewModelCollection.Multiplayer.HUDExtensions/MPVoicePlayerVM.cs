// Stand-in for the game's MPVoicePlayerVM, a view model the generated screens bind; they show none of its properties.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.HUDExtensions
{
    public class MPVoicePlayerVM : ViewModel
    {
    }
}
