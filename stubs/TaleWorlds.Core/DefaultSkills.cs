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

        public static SkillObject TwoHanded
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("TwoHanded"); }
        }

        public static SkillObject Polearm
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Polearm"); }
        }

        public static SkillObject Bow
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Bow"); }
        }

        public static SkillObject Crossbow
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Crossbow"); }
        }

        public static SkillObject Throwing
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Throwing"); }
        }

        public static SkillObject Athletics
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Athletics"); }
        }

        public static SkillObject Steward
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Steward"); }
        }

        public static SkillObject Crafting
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Crafting"); }
        }

        public static SkillObject Scouting
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Scouting"); }
        }

        public static SkillObject Roguery
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Roguery"); }
        }

        public static SkillObject Medicine
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Medicine"); }
        }

        public static SkillObject Engineering
        {
            get { return MBObjectManager.Instance.GetObject<SkillObject>("Engineering"); }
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
