// Stand-in for the mission logic that passes the battle's events to an observer (the scoreboard).
namespace TaleWorlds.MountAndBlade
{
    public interface IBattleObserver
    {
    }

    public class BattleObserverMissionLogic : MissionLogic
    {
        public IBattleObserver BattleObserver { get; private set; }

        public void SetObserver(IBattleObserver observer)
        {
            BattleObserver = observer;
        }
    }
}
