// Stand-in for the campaign's skill XP for what heroes do: upgrading troops trains the party
// leader's leadership, by the upgraded troops' tier.
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public static class SkillLevelingManager
    {
        public static void OnUpgradeTroops(PartyBase party, CharacterObject troop, int number)
        {
            party.LeaderHero?.AddSkillXp(DefaultSkills.Leadership, troop.Tier * number);
        }
    }
}
