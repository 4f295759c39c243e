// Stand-in for the sandbox's troop upgrade model: a troop with upgrade targets may upgrade into any
// of them, for a plain 20 gold per tier of the target, and no upgrade needs a perk.
using System.Runtime.CompilerServices;
using TaleWorlds.CampaignSystem.ComponentInterfaces;

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents
{
    public class DefaultPartyTroopUpgradeModel : PartyTroopUpgradeModel
    {
        public override bool IsTroopUpgradeable(PartyBase party, CharacterObject character)
        {
            return !character.IsHero && character.UpgradeTargets.Length > 0;
        }

        /// <summary>
        /// A party can upgrade a troop into a target when it has the perks that upgrade needs.
        /// </summary>
        public override bool CanPartyUpgradeTroopToTarget(PartyBase party, CharacterObject character, CharacterObject target)
        {
            return DoesPartyHaveRequiredPerksForUpgrade(party, character, target, out _);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetGoldCostForUpgrade(PartyBase party, CharacterObject characterObject, CharacterObject upgradeTarget)
        {
            return 20 * upgradeTarget.Tier;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool DoesPartyHaveRequiredPerksForUpgrade(PartyBase party, CharacterObject character, CharacterObject upgradeTarget, out PerkObject requiredPerk)
        {
            requiredPerk = null;
            return true;
        }
    }
}
