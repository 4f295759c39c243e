// Stand-in for the mission logic that passes the battle's events to an observer (the scoreboard); the
// stand-in mission shows no scoreboard, so no observer is set.
namespace TaleWorlds.MountAndBlade
{
    public interface IBattleObserver
    {
    }

    public class BattleObserverMissionLogic : MissionLogic
    {
        public IBattleObserver BattleObserver { get; }
    }
}
