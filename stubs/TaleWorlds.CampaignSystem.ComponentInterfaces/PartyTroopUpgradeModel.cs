// Stand-in for the campaign's troop upgrade rules: which troops a party may upgrade, into what, and
// the gold and perks an upgrade needs.
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem.ComponentInterfaces
{
    public abstract class PartyTroopUpgradeModel : GameModel
    {
        public abstract bool IsTroopUpgradeable(PartyBase party, CharacterObject character);

        public abstract bool CanPartyUpgradeTroopToTarget(PartyBase party, CharacterObject character, CharacterObject target);

        public abstract int GetGoldCostForUpgrade(PartyBase party, CharacterObject characterObject, CharacterObject upgradeTarget);

        public abstract bool DoesPartyHaveRequiredPerksForUpgrade(PartyBase party, CharacterObject character, CharacterObject upgradeTarget, out PerkObject requiredPerk);
    }
}
