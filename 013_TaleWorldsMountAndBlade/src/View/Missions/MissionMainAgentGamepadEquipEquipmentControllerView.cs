/*
 * Declares a MissionView subclass whose only added member is a parameterless constructor that does
 * nothing.
 */
using TaleWorlds.MountAndBlade.View.Missions;

namespace TaleWorlds.MountAndBlade.View.Missions
{
	public class MissionMainAgentGamepadEquipEquipmentControllerView : MissionView
	{
		public MissionMainAgentGamepadEquipEquipmentControllerView()
		{
		}
	}
}
