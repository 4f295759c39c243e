// Stand-in for the main party's encounter with a party or a settlement: who is met, whether they
// are enemies, the battle it starts, the settlement visit, and how it ends (left, surrendered,
// duel).
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.Library;

namespace TaleWorlds.CampaignSystem
{
    public class PlayerEncounter
    {
        public static PlayerEncounter Current { get; private set; }

        public static PartyBase EncounteredParty
        {
            get { return Current?._encounteredParty; }
        }

        public static LocationEncounter LocationEncounter
        {
            get { return Current?._locationEncounter; }
        }

        public static bool BattleChallenge { get; set; }

        public static bool LeaveEncounter { get; set; }

        public static bool PlayerSurrender { get; set; }

        private PartyBase _encounteredParty;

        private LocationEncounter _locationEncounter;

        public bool IsEnemy { get; private set; }

        public BattleSimulation BattleSimulation { get; private set; }

        /// <summary>
        /// The main party meets another party: when their factions are at war a battle starts, the
        /// one who met the other attacking. The encounter menu opens.
        /// </summary>
        public static void StartPartyEncounter(PartyBase attackerParty, PartyBase defenderParty)
        {
            Start();
            Current._encounteredParty = attackerParty == PartyBase.MainParty ? defenderParty : attackerParty;
            Current.IsEnemy = FactionManager.IsAtWarAgainstFaction(attackerParty.MapFaction, defenderParty.MapFaction);
            if (Current.IsEnemy)
            {
                StartBattleAction.Apply(attackerParty, defenderParty);
            }
            GameMenu.ActivateGameMenu("encounter");
        }

        /// <summary>
        /// The main party enters a settlement; the settlement's menu opens.
        /// </summary>
        public static void StartSettlementEncounter(MobileParty attackerParty, Settlement settlement)
        {
            Start();
            Current._encounteredParty = settlement.Party;
            Current.IsEnemy = FactionManager.IsAtWarAgainstFaction(attackerParty.MapFaction, settlement.MapFaction);
            Current._locationEncounter = settlement.IsVillage ? new VillageEncouter(settlement) : (settlement.Town != null ? new TownEncounter(settlement) : null);
            attackerParty.CurrentSettlement = settlement;
            GameMenu.ActivateGameMenu(settlement.IsTown ? "town" : (settlement.IsCastle ? "castle" : (settlement.IsVillage ? "village" : "hideout")));
        }

        private static void Start()
        {
            Current = new PlayerEncounter();
            LeaveEncounter = false;
            PlayerSurrender = false;
            BattleChallenge = false;
        }

        /// <summary>
        /// Ends the encounter: the main party's battle is over and, when asked, the party leaves the
        /// settlement it is in.
        /// </summary>
        public static void Finish(bool forcePlayerOutFromSettlement = true)
        {
            MapEvent.PlayerMapEvent?.FinalizeEvent();
            if (forcePlayerOutFromSettlement)
            {
                MobileParty.MainParty.CurrentSettlement = null;
            }
            Current = null;
        }

        public static void LeaveSettlement()
        {
            MobileParty.MainParty.CurrentSettlement = null;
            if (Current != null)
            {
                Current._locationEncounter = null;
            }
        }

        /// <summary>
        /// Readies the simulation of the main party's battle, when there is one.
        /// </summary>
        public static void InitSimulation()
        {
            if (Current != null && MapEvent.PlayerMapEvent != null)
            {
                Current.BattleSimulation = new BattleSimulation(MapEvent.PlayerMapEvent);
            }
        }

        /// <summary>
        /// The scene of a battle fought on the map; the stand-in map has one terrain.
        /// </summary>
        public static string GetBattleSceneForMapPosition(Vec2 position)
        {
            return "battle_terrain";
        }
    }

    /// <summary>
    /// A battle the player has the campaign fight out instead of playing it.
    /// </summary>
    public class BattleSimulation
    {
        public MapEvent MapEvent { get; private set; }

        public BattleSimulation(MapEvent mapEvent)
        {
            MapEvent = mapEvent;
        }
    }
}
