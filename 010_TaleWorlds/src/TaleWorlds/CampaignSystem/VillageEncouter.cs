/*
 * Village location encounter that opens a village mission only when the next location is
 * village_center, passing the location's scene name and the character to talk to. Any other
 * location returns null.
 */
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
	public class VillageEncouter : LocationEncounter
	{
		public VillageEncouter(Settlement settlement) : base(settlement)
		{
		}

		public override IMission CreateAndOpenMissionController(Location nextLocation, Location previousLocation = null, CharacterObject talkToChar = null, string playerSpecialSpawnTag = null)
		{
			IMission result = null;
			if (nextLocation.StringId == "village_center")
			{
				result = CampaignMission.OpenVillageMission(nextLocation.GetSceneName(1), nextLocation, talkToChar);
			}
			return result;
		}
	}
}
