// Stand-in for the base of the game's rule models.
namespace TaleWorlds.Core
{
    public abstract class GameModel
    {
    }
}
