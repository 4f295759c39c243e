// Stand-in for the player's visit to a settlement's locations: whether the player is inside, and the
// mission a location opens.
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public abstract class LocationEncounter
    {
        public Settlement Settlement { get; private set; }

        public bool IsInsideOfASettlement { get; set; }

        protected LocationEncounter(Settlement settlement)
        {
            Settlement = settlement;
        }

        public abstract IMission CreateAndOpenMissionController(Location nextLocation, Location previousLocation = null, CharacterObject talkToChar = null, string playerSpecialSpawnTag = null);
    }

    /// <summary>
    /// A visit to a town or castle: each location opens its mission at the settlement's wall level.
    /// </summary>
    public class TownEncounter : LocationEncounter
    {
        public TownEncounter(Settlement settlement) : base(settlement)
        {
        }

        public override IMission CreateAndOpenMissionController(Location nextLocation, Location previousLocation = null, CharacterObject talkToChar = null, string playerSpecialSpawnTag = null)
        {
            return CampaignMission.OpenTownMission(nextLocation.GetSceneName(Settlement.Town.GetWallLevel()), nextLocation, talkToChar);
        }
    }
}
