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

        public static SkillObject OneHanded
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("OneHanded"); }
        }

        public static SkillObject Riding
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Riding"); }
        }

        public static SkillObject Tactics
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Tactics"); }
        }

        public static SkillObject Charm
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Charm"); }
        }

        public static SkillObject Leadership
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Leadership"); }
        }

        public static SkillObject Trade
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Trade"); }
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
