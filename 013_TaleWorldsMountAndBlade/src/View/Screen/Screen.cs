/*
 * Declares a callback type that receives the agent being followed.
 */
namespace TaleWorlds.MountAndBlade.View.Screen
{
	public delegate void OnSpectateAgentDelegate(Agent followedAgent);
}
