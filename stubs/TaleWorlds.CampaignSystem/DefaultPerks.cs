// Stand-in for the game's perks, by skill, registered in the object manager when a campaign's
// world is made; plain figures: each perk's primary bonus is 10 and its secondary bonus 5.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public static class DefaultPerks
    {
        private static readonly string[] PerkIds =
        {
            "OneHandedPrestige", "TwoHandedHope", "AthleticsHavingGoing", "BowMerryMen", "TacticsHordeLeader", "ScoutingMountedScouts",
            "LeadershipUpliftingSpirit", "LeadershipLeaderOfMasses", "LeadershipUltimateLeader", "LeadershipVeteransRespect",
            "RidingCavalryTactics"
        };

        private static PerkObject Get(string perkId)
        {
            return MBObjectManager.Instance.GetObject<PerkObject>(perkId);
        }

        public static class OneHanded
        {
            public static PerkObject Prestige => Get("OneHandedPrestige");
        }

        public static class TwoHanded
        {
            public static PerkObject Hope => Get("TwoHandedHope");
        }

        public static class Athletics
        {
            public static PerkObject HavingGoing => Get("AthleticsHavingGoing");
        }

        public static class Bow
        {
            public static PerkObject MerryMen => Get("BowMerryMen");
        }

        public static class Tactics
        {
            public static PerkObject HordeLeader => Get("TacticsHordeLeader");
        }

        public static class Scouting
        {
            public static PerkObject MountedScouts => Get("ScoutingMountedScouts");
        }

        public static class Leadership
        {
            public static PerkObject UpliftingSpirit => Get("LeadershipUpliftingSpirit");

            public static PerkObject LeaderOfMasses => Get("LeadershipLeaderOfMasses");

            public static PerkObject UltimateLeader => Get("LeadershipUltimateLeader");

            public static PerkObject VeteransRespect => Get("LeadershipVeteransRespect");
        }

        public static class Riding
        {
            public static PerkObject CavalryTactics => Get("RidingCavalryTactics");
        }

        internal static void Register(MBObjectManager objectManager)
        {
            foreach (string perkId in PerkIds)
            {
                // All eleven perks share these two figures in this stub, unlike the game, which
                // sets each perk's bonuses on its own.
                objectManager.RegisterObject(new PerkObject(perkId, 10f, 5f));
            }
        }
    }
}
