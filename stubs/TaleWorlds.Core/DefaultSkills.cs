// Stand-in for the game's eighteen skills, registered in the object manager when a campaign's
// world is made.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public static class DefaultSkills
    {
        private static readonly string[] SkillIds =
        {
            "OneHanded", "TwoHanded", "Polearm", "Bow", "Crossbow", "Throwing", "Riding", "Athletics", "Crafting",
            "Scouting", "Tactics", "Roguery", "Charm", "Leadership", "Trade", "Steward", "Medicine", "Engineering"
        };

        public static SkillObject OneHanded => Get("OneHanded");
        public static SkillObject Riding => Get("Riding");
        public static SkillObject Tactics => Get("Tactics");
        public static SkillObject Charm => Get("Charm");
        public static SkillObject Leadership => Get("Leadership");
        public static SkillObject Trade => Get("Trade");
        public static SkillObject TwoHanded => Get("TwoHanded");
        public static SkillObject Polearm => Get("Polearm");
        public static SkillObject Bow => Get("Bow");
        public static SkillObject Crossbow => Get("Crossbow");
        public static SkillObject Throwing => Get("Throwing");
        public static SkillObject Athletics => Get("Athletics");
        public static SkillObject Steward => Get("Steward");
        public static SkillObject Crafting => Get("Crafting");
        public static SkillObject Scouting => Get("Scouting");
        public static SkillObject Roguery => Get("Roguery");
        public static SkillObject Medicine => Get("Medicine");
        public static SkillObject Engineering => Get("Engineering");

        /// <summary>
        /// Each property looks its skill up by id in the object manager on every access, so it is
        /// null until Register has run. The game's class instead keeps the skills it creates in
        /// fields of an instance that the running game holds.
        /// </summary>
        private static SkillObject Get(string id)
        {
            return MBObjectManager.Instance.GetObject<SkillObject>(id);
        }

        internal static void Register(MBObjectManager objectManager)
        {
            foreach (string skillId in SkillIds)
            {
                objectManager.RegisterObject(new SkillObject(skillId));
            }
        }
    }
}
