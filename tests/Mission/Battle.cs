using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;
using Tests.CampaignSystem;

namespace Tests.Missions
{
    /// <summary>
    /// A field battle as the host opens it in a campaign session: the player's team (the main hero,
    /// controlled by the player, and the troops named) against looters.
    /// </summary>
    internal sealed class Battle
    {
        public Team PlayerTeam { get; } = new Team(BattleSideEnum.Attacker, 0xFF3050A0, 0xFF101830);

        public Team EnemyTeam { get; } = new Team(BattleSideEnum.Defender, 0xFFA03030, 0xFF301010);

        public Agent Player { get; }

        public Agent[] Allies { get; }

        public Agent[] Enemies { get; }

        public Mission Mission { get; }

        /// <summary>
        /// Allies are main-party characters by id (heroes by their hero id) standing beside the
        /// player; the enemies are looters at the given distances in front of the player.
        /// </summary>
        public Battle(string[] allies, float[] enemyDistances, params MissionBehaviour[] behaviours)
        {
            Player = new Agent(Hero.MainHero.CharacterObject, PlayerTeam, null, Agent.ControllerType.Player);
            Allies = allies.Select((id, i) => new Agent(Character(id), PlayerTeam) { Position = new Vec3(i + 1f, 0f) }).ToArray();
            Enemies = enemyDistances.Select(distance => new Agent(CampaignSession.Get<CharacterObject>("looter"), EnemyTeam) { Position = new Vec3(0f, distance) }).ToArray();
            Mission = Mission.OpenNew(new[] { PlayerTeam, EnemyTeam }, new[] { Player }.Concat(Allies).Concat(Enemies), behaviours);
        }

        private static CharacterObject Character(string id)
        {
            Hero hero = CampaignSession.Get<Hero>(id);
            return hero != null ? hero.CharacterObject : CampaignSession.Get<CharacterObject>(id);
        }

        public static void Run(CampaignSession session, float seconds)
        {
            for (float time = 0f; time < seconds - 0.001f; time += 0.5f)
            {
                session.Module.Tick(0.5f);
            }
        }
    }
}
