/*
 * Mission view subclass that adds no behaviour and keeps only a parameterless constructor.
 */
using TaleWorlds.MountAndBlade;
using TaleWorlds.MountAndBlade.View;
using TaleWorlds.MountAndBlade.View.Missions;

namespace TaleWorlds.MountAndBlade.LegacyGUI.Missions.Multiplayer
{
	public class MultiplayerPollInitiationUIHandler : MissionView
	{
		public MultiplayerPollInitiationUIHandler()
		{
		}
	}
}
