// Stand-in for an army of a kingdom: its owner, leader party, member parties and what it is doing.
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem
{
    public class Army
    {
        public enum ArmyTypes
        {
            Besieger,
            Patrolling
        }

        public enum AIBehaviorFlags
        {
            Unassigned,
            PreGathering,
            Besieging
        }

        private Kingdom _kingdom;

        public Hero ArmyOwner { get; private set; }

        public MobileParty LeaderParty { get; private set; }

        public List<MobileParty> Parties { get; } = new List<MobileParty>();

        public IMapPoint AiBehaviorObject { get; set; }

        public AIBehaviorFlags AIBehavior { get; set; }

        /// <summary>
        /// The kingdom the army is of; setting it moves the army to the new kingdom's armies.
        /// </summary>
        public Kingdom Kingdom
        {
            get { return _kingdom; }
            set
            {
                _kingdom?.Armies.Remove(this);
                _kingdom = value;
                _kingdom?.Armies.Add(this);
            }
        }

        public Army(Kingdom kingdom, MobileParty leaderParty, ArmyTypes armyType, Settlement targetSettlement, Hero armyOwner)
        {
            Kingdom = kingdom;
            LeaderParty = leaderParty;
            ArmyOwner = armyOwner;
            AiBehaviorObject = targetSettlement;
        }
    }
}
