// Stand-in for the campaign action that starts a battle between two parties (at the defender's
// settlement when the defender is a settlement's party).
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class StartBattleAction
    {
        public static void Apply(PartyBase attackerParty, PartyBase defenderParty)
        {
            new MapEvent(attackerParty, defenderParty, defenderParty.Settlement, false);
        }
    }
}
