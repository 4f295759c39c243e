// Stand-in for a mission behaviour that draws on the mission screen: the screen's hooks (initialize,
// tick, finalize, the Escape key) and the layer order it asks for.
using TaleWorlds.MountAndBlade.View.Screen;

namespace TaleWorlds.MountAndBlade.View.Missions
{
    public abstract class MissionView : MissionBehaviour
    {
        public MissionScreen MissionScreen { get; internal set; }

        public int ViewOrderPriorty { get; protected set; }

        public virtual void OnMissionScreenInitialize()
        {
        }

        public virtual void OnMissionScreenTick(float dt)
        {
        }

        public virtual void OnMissionScreenFinalize()
        {
        }

        /// <summary>
        /// The Escape key was released; true when the view handled it.
        /// </summary>
        public virtual bool OnEscape()
        {
            return false;
        }
    }
}
