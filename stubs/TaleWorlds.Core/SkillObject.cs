// Stand-in for a skill, a registered game object.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class SkillObject : MBObjectBase
    {
        public SkillObject(string stringId) : base(stringId)
        {
        }
    }
}
