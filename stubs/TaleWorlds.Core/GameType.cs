// Stand-in for the kind of game being played; the campaign is one.
namespace TaleWorlds.Core
{
    public abstract class GameType
    {
    }
}
