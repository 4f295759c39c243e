// Stand-in for the sandbox's mission openers: a tournament or duel mission opens as the campaign's
// missions do (see CampaignMission).
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem.SandBox
{
    /// <summary>
    /// Each opener ignores every argument but the scene and opens it with
    /// CampaignMission.OpenMission, so no tournament, settlement or heroes reach the mission.
    /// </summary>
    public static class SandBoxMission
    {
        public static void OpenTournamentFightMission(string scene, TournamentGame tournamentGame, Settlement settlement, CultureObject culture, bool isPlayerParticipating)
        {
            CampaignMission.OpenMission(scene);
        }

        public static void OpenTournamentArcheryMission(string scene, TournamentGame tournamentGame, Settlement settlement, CultureObject culture, bool isPlayerParticipating)
        {
            CampaignMission.OpenMission(scene);
        }

        public static void OpenTournamentHorseRaceMission(string scene, TournamentGame tournamentGame, Settlement settlement, CultureObject culture, bool isPlayerParticipating)
        {
            CampaignMission.OpenMission(scene);
        }

        public static void OpenTournamentJoustingMission(string scene, TournamentGame tournamentGame, Settlement settlement, CultureObject culture, bool isPlayerParticipating)
        {
            CampaignMission.OpenMission(scene);
        }

        public static void OpenBattleChallengeMission(string scene, IList<Hero> heroesOnPlayerSideByPriority, IList<Hero> heroesOnEnemySideByPriority)
        {
            CampaignMission.OpenMission(scene);
        }
    }
}
