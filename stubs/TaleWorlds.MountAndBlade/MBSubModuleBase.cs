// Stand-in for the base of a module's SubModule: the hooks the host calls, in the order the game
// uses them (see Module).
using TaleWorlds.Core;

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnSubModuleLoad()
        {
        }

        protected internal virtual void OnBeforeInitialModuleScreenSetAsRoot()
        {
        }

        protected internal virtual void OnGameStart(Game game, IGameStarter gameStarterObject)
        {
        }

        public virtual void OnCampaignStart(Game game, object starterObject)
        {
        }

        public virtual void OnGameInitializationFinished(Game game)
        {
        }

        protected internal virtual void OnApplicationTick(float dt)
        {
        }

        public virtual void OnMissionBehaviourInitialize(Mission mission)
        {
        }

        public virtual void OnGameEnd(Game game)
        {
        }
    }
}
