// Stand-in for a battle or raid on the campaign map: its attacker and defender sides with their
// parties, the settlement it is at, and how far it has gone.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public enum MapEventState
    {
        Running,
        Wait,
        Simulation,
        Aftermath,
        End
    }

    public class MapEvent
    {
        /// <summary>
        /// The battle the main party is in, or null.
        /// </summary>
        public static MapEvent PlayerMapEvent
        {
            get { return MobileParty.MainParty?.MapEvent; }
        }

        public MapEventSide AttackerSide { get; private set; }

        public MapEventSide DefenderSide { get; private set; }

        public Settlement MapEventSettlement { get; private set; }

        public bool IsRaid { get; private set; }

        public MapEventState State { get; private set; }

        public IEnumerable<PartyBase> InvolvedParties
        {
            get { return AttackerSide.Parties.Concat(DefenderSide.Parties).Select(party => party.Party).ToList(); }
        }

        internal MapEvent(PartyBase attackerParty, PartyBase defenderParty, Settlement mapEventSettlement, bool isRaid)
        {
            AttackerSide = new MapEventSide(this, BattleSideEnum.Attacker);
            DefenderSide = new MapEventSide(this, BattleSideEnum.Defender);
            MapEventSettlement = mapEventSettlement;
            IsRaid = isRaid;
            AttackerSide.AddParty(attackerParty);
            DefenderSide.AddParty(defenderParty);
        }

        public PartyBase GetLeaderParty(BattleSideEnum side)
        {
            return side == BattleSideEnum.Attacker ? AttackerSide.LeaderParty : DefenderSide.LeaderParty;
        }

        /// <summary>
        /// The battle waits (while its sides talk).
        /// </summary>
        public void BeginWait()
        {
            State = MapEventState.Wait;
        }

        public void BeginPlayerSimulation()
        {
            State = MapEventState.Simulation;
        }

        public void BeginAftermath()
        {
            State = MapEventState.Aftermath;
        }

        /// <summary>
        /// The battle is over: its parties leave it.
        /// </summary>
        internal void FinalizeEvent()
        {
            foreach (PartyBase party in InvolvedParties)
            {
                party.MapEventSide = null;
            }
            State = MapEventState.End;
        }
    }

    public class MapEventSide
    {
        private readonly List<MapEventParty> _parties = new List<MapEventParty>();

        public MapEvent MapEvent { get; private set; }

        public BattleSideEnum MissionSide { get; private set; }

        public IReadOnlyList<MapEventParty> Parties
        {
            get { return _parties; }
        }

        /// <summary>
        /// The party that leads the side: the first that joined it.
        /// </summary>
        public PartyBase LeaderParty
        {
            get { return _parties.Count > 0 ? _parties[0].Party : null; }
        }

        internal MapEventSide(MapEvent mapEvent, BattleSideEnum missionSide)
        {
            MapEvent = mapEvent;
            MissionSide = missionSide;
        }

        internal void AddParty(PartyBase party)
        {
            _parties.Add(new MapEventParty(party));
            party.MapEventSide = this;
        }

        internal void RemoveParty(PartyBase party)
        {
            _parties.RemoveAll(mapEventParty => mapEventParty.Party == party);
            party.MapEventSide = null;
        }
    }

    public class MapEventParty
    {
        public PartyBase Party { get; private set; }

        public MapEventParty(PartyBase party)
        {
            Party = party;
        }
    }
}
