/*
 * Calls the private static join decision of AiJoinNearbyMapEventBehavior directly through
 * reflection. It checks that an army party near a battle scores engaging the enemy only while its
 * side's nearby strength beats the other side's. The same setup is decided twice, before and after
 * the enemy is reinforced.
 */
using System.Reflection;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.CampaignBehaviors.AiBehaviors;
using TaleWorlds.Library;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Sandbox
{
    public class AiJoinNearbyMapEventTests
    {
        /// <summary>
        /// The behaviour registers no event, so nothing asks it in a session; its decision is asked
        /// here as a party's AI would ask it.
        /// </summary>
        private static PartyThinkParams Decide(MobileParty mobileParty, MobileParty targetParty)
        {
            PartyThinkParams p = new PartyThinkParams();
            // The method is looked up by name as non-public and static and returns nothing useful.
            // It writes its scores into the passed params, so that same object is handed back for
            // the asserts.
            typeof(AiJoinNearbyMapEventBehavior).GetMethod("CheckJoiningMapEvent", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { p, mobileParty, targetParty });
            return p;
        }

        [Fact]
        public void AnArmyPartyEngagesWhenItsSideNearbyIsStrongerThanTheOtherOnly()
        {
            using CampaignSession session = new CampaignSession("Sandbox");
            Hero veren = CampaignSession.Get<Hero>("veren");
            MobileParty verenParty = CampaignSession.Get<MobileParty>("veren_party");
            MobileParty looters = CampaignSession.Get<MobileParty>("looter_party");
            verenParty.Army = new Army(veren.Clan.Kingdom, verenParty, Army.ArmyTypes.Patrolling, null, veren);
            verenParty.Position2D = new Vec2(2f, 0f);
            // The looters are pulled out of any settlement and placed one unit from Veren's party,
            // two units from the origin. The battle then starts with the main party as the
            // defender, giving Veren's army a side to join.
            looters.CurrentSettlement = null;
            looters.Position2D = new Vec2(1f, 0f);
            StartBattleAction.Apply(looters.Party, PartyBase.MainParty);

            // Veren's 31 and the main party's 39 against 8 looters.
            PartyThinkParams stronger = Decide(verenParty, looters);
            // Adding 100 looters makes 108 against the 70 on the player's side. The second
            // decision must therefore add no score at all.
            looters.MemberRoster.AddToCounts(CampaignSession.Get<CharacterObject>("looter"), 100);
            PartyThinkParams weaker = Decide(verenParty, looters);

            // Engaging the main party, the side's leader, scores exactly 1 while the player's side
            // is stronger.
            Assert.Equal(1f, stronger.AIBehaviorScores[new AIBehaviorTuple(MobileParty.MainParty, AiBehavior.EngageParty, false)]);
            Assert.Empty(weaker.AIBehaviorScores);
        }
    }
}
