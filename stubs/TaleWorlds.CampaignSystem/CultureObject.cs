// Stand-in for a culture of the campaign world, with the basic and elite troops its troop trees grow
// from (and its notables offer); whether it is a bandit culture.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class CultureObject : MBObjectBase
    {
        public CharacterObject BasicTroop { get; internal set; }

        public CharacterObject EliteBasicTroop { get; internal set; }

        public bool IsBandit { get; internal set; }

        public CultureObject(string stringId) : base(stringId)
        {
        }
    }
}
