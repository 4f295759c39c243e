// Stand-in for the mission's volume box: a mission object whose volume is its entity's unit box
// ([-0.5, 0.5] on each axis of the entity's global frame, so the frame places, turns and scales it).
using System;
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public class VolumeBox : MissionObject
    {
        /// <summary>
        /// The current mission's agents inside the volume that the predicate admits.
        /// </summary>
        public IEnumerable<Agent> GetAgentsIn(Func<Agent, bool> predicate)
        {
            return Mission.Current.Agents.Where(agent => IsPointIn(agent.Position) && predicate(agent)).ToList();
        }

        private bool IsPointIn(Vec3 point)
        {
            MatrixFrame frame = GameEntity.GetGlobalFrame();
            Vec3 local = frame.rotation.TransformToLocal(point - frame.origin);
            return Math.Abs(local.x) <= 0.5f && Math.Abs(local.y) <= 0.5f && Math.Abs(local.z) <= 0.5f;
        }
    }
}
