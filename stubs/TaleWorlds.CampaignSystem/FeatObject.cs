// Stand-in for a cultural feat (a bonus or penalty a culture gives).
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class FeatObject : MBObjectBase
    {
        public FeatObject(string stringId) : base(stringId)
        {
        }
    }
}
