// Stand-in for what a game type hands to each SubModule at game start to register its parts.
namespace TaleWorlds.Core
{
    public interface IGameStarter
    {
        void AddModel(GameModel gameModel);
    }
}
