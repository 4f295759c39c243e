// Stand-in for a perk a hero may take: a game object with its primary and secondary bonus.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class PerkObject : MBObjectBase
    {
        public float PrimaryBonus { get; private set; }

        public float SecondaryBonus { get; private set; }

        public PerkObject(string stringId, float primaryBonus, float secondaryBonus) : base(stringId)
        {
            PrimaryBonus = primaryBonus;
            SecondaryBonus = secondaryBonus;
        }
    }
}
