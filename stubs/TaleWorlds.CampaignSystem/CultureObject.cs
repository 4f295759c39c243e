// Stand-in for a culture of the campaign world.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class CultureObject : MBObjectBase
    {
        public CultureObject(string stringId) : base(stringId)
        {
        }
    }
}
