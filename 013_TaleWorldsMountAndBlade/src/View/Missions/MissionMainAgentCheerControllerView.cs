/*
 * Mission view subclass with no members of its own.
 */
using TaleWorlds.Core;
using TaleWorlds.Engine;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.View.Missions
{
	public class MissionMainAgentCheerControllerView : MissionView
	{
	}
}
