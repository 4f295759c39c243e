// Stand-in for the locations (arena, keep, streets) of the settlement the player is in, and the
// scene each one loads.
namespace TaleWorlds.CampaignSystem
{
    public class LocationComplex
    {
        private readonly Settlement _settlement;

        public static LocationComplex Current
        {
            get { return Settlement.CurrentSettlement == null ? null : new LocationComplex(Settlement.CurrentSettlement); }
        }

        private LocationComplex(Settlement settlement)
        {
            _settlement = settlement;
        }

        public Location GetLocationWithId(string id)
        {
            return new Location(_settlement, id);
        }

        /// <summary>
        /// The scene of a location at an upgrade level, named after the settlement.
        /// </summary>
        public string GetScene(string stringId, int upgradeLevel)
        {
            return GetLocationWithId(stringId).GetSceneName(upgradeLevel);
        }
    }
}
