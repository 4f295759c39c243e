// Stand-in for the mission's scene objects: scripts on the mission scene's entities, ticked with the
// scene; a synched one writes its state to the network packet and reads it back.
using TaleWorlds.Engine;

namespace TaleWorlds.MountAndBlade
{
    public abstract class MissionObject : ScriptComponentBehaviour
    {
        protected internal virtual void OnMissionReset()
        {
        }
    }

    public abstract class SynchedMissionObject : MissionObject
    {
        /// <summary>
        /// The stand-in base carries no state of its own over the network.
        /// </summary>
        public virtual void WriteToNetwork()
        {
        }

        public virtual bool ReadFromNetwork()
        {
            return true;
        }
    }
}
