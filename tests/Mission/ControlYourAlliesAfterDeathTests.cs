/*
 * Each test opens a campaign session with the mod loaded, builds a Battle, kills the player
 * through KillPlayer, then ticks the session and checks who Agent.Main is, who owns the player
 * team's orders and formations, and how often the takeover message was logged. The config test
 * writes config.json before the session starts. Dispose deletes that file after every test, so the
 * next one starts without it.
 */
using System;
using System.IO;
using System.Linq;
using TaleWorlds.MountAndBlade;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Missions
{
    public class ControlYourAlliesAfterDeathTests : IDisposable
    {
        // Beside the mod's assembly as this process loaded it.
        private static readonly string ConfigPath = Path.Combine(Path.GetDirectoryName(typeof(ControlYourAlliesAfterDeath.Main).Assembly.Location), "config.json");

        /// <summary>
        /// The first second of ticking lets the mission settle before the hit. The first enemy
        /// lands 150 damage on the player, and the callers' asserts treat that hit as the main
        /// agent's death.
        /// </summary>
        private static void KillPlayer(Battle battle, CampaignSession session)
        {
            Battle.Run(session, 1f);
            battle.Mission.HitAgent(battle.Player, battle.Enemies[0], 150);
        }

        [Fact]
        public void TwoSecondsAfterTheMainAgentDiesThePlayerControlsACompanionWithTheCommand()
        {
            using CampaignSession session = new CampaignSession("ControlYourAlliesAfterDeath");
            // The ally order follows the id array, so the recruit is Allies[0] and Borin is
            // Allies[1].
            Battle battle = new Battle(new[] { "recruit", "wanderer_borin" }, new[] { 5f });
            Agent borin = battle.Allies[1];

            // Counting from the death, the next two ticks of one second each split the timeline:
            // at one second no agent is main yet, and at two seconds Borin is.
            KillPlayer(battle, session);
            Battle.Run(session, 1f);
            Assert.Null(Agent.Main);

            Battle.Run(session, 1f);
            Assert.Same(borin, Agent.Main);
            Assert.Equal(Agent.ControllerType.Player, borin.Controller);
            Assert.Same(borin, battle.PlayerTeam.PlayerOrderController.Owner);
            Assert.All(battle.PlayerTeam.FormationsIncludingEmpty, formation => Assert.Same(borin, formation.PlayerOwner));
            Assert.All(battle.PlayerTeam.FormationsIncludingEmpty, formation => Assert.False(formation.IsAIControlled));
            // The message is counted, not just found, so a takeover that ran twice would fail
            // here.
            Assert.Equal(1, session.Count("You are now controlling: Borin"));
        }

        [Theory]
        [InlineData("{\"onlyControlCompanions\": true}", false)]
        [InlineData("{\"onlyControlCompanions\": tru", true)]
        public void TheConfigBesideTheModDecidesWhoMayBeControlledAndABadOneGivesTheDefaults(string config, bool recruitControlled)
        {
            // The file has to exist before the session opens for the mod to read it. The second
            // case is cut-off JSON, and the test expects the mod to fall back to its defaults,
            // under which the recruit may be taken over.
            File.WriteAllText(ConfigPath, config);
            using CampaignSession session = new CampaignSession("ControlYourAlliesAfterDeath");
            Battle battle = new Battle(new[] { "recruit" }, new[] { 5f });

            KillPlayer(battle, session);
            // Three seconds after the death is past the two-second wait the first test measures.
            Battle.Run(session, 3f);

            // When the recruit may not be taken, the test expects no main agent at all rather than
            // some other agent.
            Assert.Equal(recruitControlled ? battle.Allies[0] : null, Agent.Main);
            Assert.Equal(recruitControlled ? 1 : 0, session.Count("You are now controlling: Recruit"));
            // With no one to control, the formations go back to the AI.
            Assert.All(battle.PlayerTeam.FormationsIncludingEmpty, formation => Assert.Equal(!recruitControlled, formation.IsAIControlled));
        }

        public void Dispose()
        {
            File.Delete(ConfigPath);
        }
    }
}
