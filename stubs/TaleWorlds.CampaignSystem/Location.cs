// Stand-in for a location of a settlement (center, arena, tavern, ...) and the scene it loads.
namespace TaleWorlds.CampaignSystem
{
    public class Location
    {
        private readonly Settlement _settlement;

        public string StringId { get; private set; }

        public Location(Settlement settlement, string stringId)
        {
            _settlement = settlement;
            StringId = stringId;
        }

        /// <summary>
        /// The scene at an upgrade level, named after the settlement.
        /// </summary>
        public string GetSceneName(int upgradeLevel)
        {
            return _settlement.StringId + "_" + StringId + "_" + upgradeLevel;
        }
    }
}
