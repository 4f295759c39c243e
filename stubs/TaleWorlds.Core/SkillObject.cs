// Stand-in for a skill, a registered game object.
using System.Collections.Generic;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class SkillObject : MBObjectBase
    {
        public static IReadOnlyList<SkillObject> All
        {
            get { return MBObjectManager.Instance.GetObjectTypeList<SkillObject>(); }
        }

        public SkillObject(string stringId) : base(stringId)
        {
        }
    }
}
