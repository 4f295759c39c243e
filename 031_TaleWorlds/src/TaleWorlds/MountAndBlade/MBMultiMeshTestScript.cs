/*
 * Script component with only an empty constructor, adding no behaviour to
 * ScriptComponentBehaviour.
 */
using TaleWorlds.DotNet;
using TaleWorlds.Engine;

namespace TaleWorlds.MountAndBlade
{
    public class MBMultiMeshTestScript : ScriptComponentBehaviour
    {
        public MBMultiMeshTestScript()
        {
        }
    }
}
