// Stand-in for the campaign's mission openers and the mission being played. The engine has no
// scenes here: opening a mission tells the campaign (before-mission-opened event), prints the scene
// it would load, and makes it the current mission, which keeps the agents following the player.
using System;
using System.Collections.Generic;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public interface ICampaignMission
    {
        bool CheckIfAgentCanFollow(IAgent agent);

        void AddAgentFollowing(IAgent agent);

        bool CheckIfAgentCanUnFollow(IAgent agent);

        void RemoveAgentFollowing(IAgent agent);
    }

    public class CampaignMission : ICampaignMission, IMission
    {
        private readonly List<IAgent> _followingAgents = new List<IAgent>();

        public static ICampaignMission Current { get; private set; }

        internal static IMission OpenMission(string scene)
        {
            CampaignEvents.BeforeMissionOpenedEvent.Invoke();
            Console.WriteLine("Mission: " + scene);
            CampaignMission mission = new CampaignMission();
            Current = mission;
            return mission;
        }

        public static IMission OpenBattleMission(string scene)
        {
            return OpenMission(scene);
        }

        public static IMission OpenSneakMission(string scene)
        {
            return OpenMission(scene);
        }

        public static IMission OpenSneakIntoTownFightMission(string scene, Location location, int wallLevel)
        {
            return OpenMission(scene);
        }

        public static IMission OpenVillageMission(string scene, Location location, CharacterObject talkToChar = null)
        {
            return OpenMission(scene);
        }

        public static IMission OpenTownMission(string scene, Location location, CharacterObject talkToChar = null)
        {
            return OpenMission(scene);
        }

        public bool CheckIfAgentCanFollow(IAgent agent)
        {
            return agent != null && !_followingAgents.Contains(agent);
        }

        public void AddAgentFollowing(IAgent agent)
        {
            _followingAgents.Add(agent);
        }

        public bool CheckIfAgentCanUnFollow(IAgent agent)
        {
            return _followingAgents.Contains(agent);
        }

        public void RemoveAgentFollowing(IAgent agent)
        {
            _followingAgents.Remove(agent);
        }
    }

    /// <summary>
    /// The campaign's openers of test missions.
    /// </summary>
    public class CampaignMissionManager
    {
        public IMission OpenEquipmentTestMission(string scene)
        {
            return CampaignMission.OpenMission(scene);
        }
    }
}
