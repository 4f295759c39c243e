// Stand-in for the sandbox's mission openers. The engine has no scenes here: opening a tournament
// or duel mission tells the campaign (before-mission-opened event) and prints the scene it would load.
using System;
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem.SandBox
{
    public static class SandBoxMission
    {
        public static void OpenTournamentFightMission(string scene, TournamentGame tournamentGame, Settlement settlement, CultureObject culture, bool isPlayerParticipating)
        {
            OpenMission(scene);
        }

        public static void OpenTournamentArcheryMission(string scene, TournamentGame tournamentGame, Settlement settlement, CultureObject culture, bool isPlayerParticipating)
        {
            OpenMission(scene);
        }

        public static void OpenTournamentHorseRaceMission(string scene, TournamentGame tournamentGame, Settlement settlement, CultureObject culture, bool isPlayerParticipating)
        {
            OpenMission(scene);
        }

        public static void OpenTournamentJoustingMission(string scene, TournamentGame tournamentGame, Settlement settlement, CultureObject culture, bool isPlayerParticipating)
        {
            OpenMission(scene);
        }

        public static void OpenBattleChallengeMission(string scene, IList<Hero> heroesOnPlayerSideByPriority, IList<Hero> heroesOnEnemySideByPriority)
        {
            OpenMission(scene);
        }

        private static void OpenMission(string scene)
        {
            CampaignEvents.BeforeMissionOpenedEvent.Invoke();
            Console.WriteLine("Mission: " + scene);
        }
    }
}
