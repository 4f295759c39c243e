// Stand-in for a troop's skill set, a game object holding the skill values.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class MBCharacterSkills : MBObjectBase
    {
        public CharacterSkills Skills { get; private set; } = new CharacterSkills();
    }
}
