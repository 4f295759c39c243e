/*
 * Script component whose only behaviour is to report that it does not move its entity.
 */
using TaleWorlds.DotNet;
using TaleWorlds.Engine;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public class EmptyScript : ScriptComponentBehaviour
    {
        protected internal override bool MovesEntity()
        {
            return false;
        }
    }
}
