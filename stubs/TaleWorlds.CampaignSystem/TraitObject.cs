// Stand-in for a personality or skill trait of a character (valor, commander, persona, ...).
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class TraitObject : MBObjectBase
    {
        public TraitObject(string stringId) : base(stringId)
        {
        }
    }
}
