// Stand-in for the SubModule of the game's own StoryMode module.
using TaleWorlds.MountAndBlade;

namespace StoryMode
{
    public class StoryModeSubModule : MBSubModuleBase
    {
    }
}
