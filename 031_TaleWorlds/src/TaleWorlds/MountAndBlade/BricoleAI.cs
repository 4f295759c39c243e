/*
 * Machine AI for a Bricole that adds nothing beyond what UsableMachineAIBase provides.
 */
namespace TaleWorlds.MountAndBlade
{
    internal sealed class BricoleAI : UsableMachineAIBase
    {
        public BricoleAI(Bricole bricole) :
            base(bricole)
        {

        }
    }
}
