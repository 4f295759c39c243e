// Stand-in for the base of every character: hero flag, level and the formation it fights in.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class BasicCharacterObject : MBObjectBase
    {
        public virtual bool IsHero { get; set; }

        public virtual int Level { get; set; }

        public FormationClass DefaultFormationClass { get; set; }

        public BasicCharacterObject()
        {
        }

        public BasicCharacterObject(string stringId) : base(stringId)
        {
        }

        public virtual FormationClass GetFormationClass()
        {
            return DefaultFormationClass;
        }
    }
}
