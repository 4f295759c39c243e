// Stand-in for the base of every character: name, hero flag, level, the formation it fights in and
// its equipment.
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class BasicCharacterObject : MBObjectBase
    {
        public virtual TextObject Name { get; set; }

        public virtual bool IsHero { get; set; }

        public virtual int Level { get; set; }

        public FormationClass DefaultFormationClass { get; set; }

        public Equipment Equipment { get; } = new Equipment();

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
