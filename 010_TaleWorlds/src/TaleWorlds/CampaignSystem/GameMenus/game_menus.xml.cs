/*
 * Static callbacks for campaign game menus; the menu system calls them for new-game, camp,
 * encounter, siege, town, village, captivity and kingdom menus. The bool methods decide whether an
 * option is offered, and some also set args.optionLeaveType to pick how it is shown. The void
 * methods either act when an option is taken or prepare a menu's text on init. Actions include
 * switching menus by id, leaving with GameMenu.ExitToLast, opening conversations, missions or
 * inventory screens, and applying campaign actions. Most methods read global state such as
 * Settlement.CurrentSettlement, MapEvent.PlayerMapEvent, PlayerEncounter and
 * Campaign.Current.GameMenuManager. Repeatable menus need their object list set on init before the
 * per-item condition and consequence read from it.
 */
using Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using TaleWorlds.CampaignSystem.Conversation;
using TaleWorlds.CampaignSystem.Encounters;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.CampaignSystem.GameState;
using TaleWorlds.CampaignSystem.Inventory;
using TaleWorlds.CampaignSystem.MapEvents;
using TaleWorlds.CampaignSystem.Party;
using TaleWorlds.CampaignSystem.Roster;
using TaleWorlds.CampaignSystem.Settlements;
using TaleWorlds.CampaignSystem.Settlements.Locations;
using TaleWorlds.Core;
using TaleWorlds.Library;
using MathF = TaleWorlds.Library.MathF;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem.GameMenus
{
	public class GameMenusCallbacks
	{
		/// <summary>
		/// Returns to the menu that was open before this one, with no other state change.
		/// </summary>
		public static void game_menu_new_game_begin_go_back_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_new_game_begin_2_continue_on_consequence(MenuCallbackArgs args)
		{
			// Writes the number of village settlements to the debug log. The LINQ query builds a
			// list only to read its Count, and this option does not switch menus.
			Debug.Print((from settlement in Campaign.Current.Settlements
			where settlement.IsVillage
			select settlement).ToList<Settlement>().Count.ToString(), 0, Debug.DebugColor.White, 17592186044416UL);
		}

		public static void game_menu_new_game_begin_2_go_back_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.SwitchToMenu("new_game_begin");
		}

		public static void game_menu_new_game_begin_3_auto_continue_on_consequence(MenuCallbackArgs args)
		{
			// Clears the game state stack and pushes a fresh MapState, so the campaign map becomes
			// the active state when the new-game menus finish.
			Game.Current.GameStateManager.CleanAndPushState(new MapState(), 0);
		}

		public static void game_menu_reports_mno_resume_travelling_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static bool game_menu_war_continue_on_condition(MenuCallbackArgs args)
		{
			return true;
		}

		public static void game_menu_war_continue_on_consequence(MenuCallbackArgs args)
		{
		}

		public static void game_menu_town_divide_triangles_on_consequence(MenuCallbackArgs args)
		{
		}

		public static void game_menu_show_products_on_consequence(MenuCallbackArgs args)
		{
		}

		public static void game_menu_town_town_assault_on_consequence(MenuCallbackArgs args)
		{
		}

		public static void mno_sneak_caught_surrender_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.SwitchToMenu("menu_captivity_castle_taken_prisoner");
		}

		public static bool mno_sneak_caught_surrender_on_condition(MenuCallbackArgs args)
		{
			// The option is still always offered; only its leave type changes to Surrender.
			args.optionLeaveType = GameMenuOption.LeaveType.Surrender;
			return true;
		}

		public static void game_menu_start_duel_on_consequence(MenuCallbackArgs args)
		{
		}

		public static void game_menu_town_menu_on_init(MenuCallbackArgs args)
		{
		}

		public static void game_menu_siege_split_leave_siege_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_camp_custom_battle_on_consequence(MenuCallbackArgs args)
		{
		}

		public static void game_menu_custom_battle_end_continue_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_camp_cheat_talk_chars_on_init(MenuCallbackArgs args)
		{
			// Fills the repeat list with every CharacterObject whose occupation is Townsfolk,
			// Tavernkeeper, TavernWench or TavernGameHost. The menu then repeats one item option
			// per entry, and the two item callbacks below read from this list.
			args.MenuContext.SetRepeatObjectList(CharacterObject.FindAll((CharacterObject character) => character.Occupation == Occupation.Townsfolk || character.Occupation == Occupation.Tavernkeeper || character.Occupation == Occupation.TavernWench || character.Occupation == Occupation.TavernGameHost));
		}

		public static bool game_menu_camp_cheat_talk_chars_item_on_condition(MenuCallbackArgs args)
		{
			// The cast relies on the repeat list set by game_menu_camp_cheat_talk_chars_on_init
			// holding CharacterObjects. CHAR_NAME is refreshed for each repeated item just before
			// that item's text is built.
			CharacterObject characterObject = (CharacterObject)args.MenuContext.GetCurrentRepeatableObject();
			MBTextManager.SetTextVariable("CHAR_NAME", characterObject.Name, false);
			return true;
		}

		public static void game_menu_camp_cheat_talk_chars_item_on_consequence(MenuCallbackArgs args)
		{
			// GetSelectedObject returns the entry the player picked from the repeat list. The
			// conversation context is reset to Default before the conversation opens, and neither
			// side is given a party.
			CharacterObject characterObject = (CharacterObject)args.MenuContext.GetSelectedObject();
			Campaign.Current.CurrentConversationContext = ConversationContext.Default;
			CampaignMapConversation.OpenConversation(new ConversationCharacterData(CharacterObject.PlayerCharacter, null, false, false, false, false, false), new ConversationCharacterData(characterObject, null, false, false, false, false, false));
		}

		public static void game_menu_camp_cheat_give_town_to_faction_select_town_on_consequence(MenuCallbackArgs args)
		{
			// Limits the repeat list to settlements whose IsTown flag is set, so villages and
			// other settlement kinds are not offered.
			args.MenuContext.SetRepeatObjectList(Campaign.Current.Settlements.Where((Settlement settlement) => settlement.IsTown).ToList<Settlement>());
		}

		public static void game_menu_menu_camp_cheat_create_faction_army_item_on_consequence(MenuCallbackArgs args)
		{
			// The selected object must be a Settlement from a repeat list. The as cast gives null
			// when the main hero's map faction is not a Kingdom, and that value is passed on as
			// is.
			Settlement settlement = (Settlement)args.MenuContext.GetSelectedObject();
			Kingdom kingdom = Hero.MainHero.MapFaction as Kingdom;
			Army army = new Army(kingdom, MobileParty.MainParty, Army.ArmyTypes.Besieger, null, Hero.MainHero);
			// The besieging target and the PreGathering behavior are set before the army is
			// attached to the main party.
			army.AiBehaviorObject = settlement;
			army.AIBehavior = Army.AIBehaviorFlags.PreGathering;
			army.Kingdom = kingdom;
			MobileParty.MainParty.Army = army;
			GameMenu.ExitToLast();
		}

		public static void game_menu_camp_cheat_give_town_to_faction_select_faction_on_consequence(MenuCallbackArgs args)
		{
			// Offers every kingdom in Kingdom.All as a repeated item.
			args.MenuContext.SetRepeatObjectList(Kingdom.All);
		}

		public static void game_menu_camp_action_on_consequence(MenuCallbackArgs args)
		{
		}

		public static void game_menu_camp_wait_here_on_consequence(MenuCallbackArgs args)
		{
		}

		public static void game_menu_camp_cheat_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.SwitchToMenu("menu_camp_cheat");
		}

		public static void game_menu_encyclopedia_on_consequence(MenuCallbackArgs args)
		{
		}

		public static void game_menu_camp_resume_travelling_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static bool game_menu_encounter_join_siege_party_on_condition(MenuCallbackArgs args)
		{
			// armyAllowsJoining becomes true only when the opposing leader party is mobile and in
			// an army that the main hero owns and that is besieging. That army must also not be
			// the main party's own army.
			bool armyAllowsJoining = false;
			// GetLeaderParty(PartyBase.MainParty.OpponentSide) is evaluated again at each use
			// rather than stored.
			if (MapEvent.PlayerMapEvent != null && MapEvent.PlayerMapEvent.GetLeaderParty(PartyBase.MainParty.OpponentSide).IsMobile)
			{
				MobileParty mobileParty = MapEvent.PlayerMapEvent.GetLeaderParty(PartyBase.MainParty.OpponentSide).MobileParty;
				if (mobileParty != null)
				{
					armyAllowsJoining = (mobileParty.Army != null && mobileParty.Army.ArmyOwner == Hero.MainHero && mobileParty.Army.AIBehavior == Army.AIBehaviorFlags.Besieging) && mobileParty.Army != MobileParty.MainParty.Army;
				}
			}
			// Beyond the army test, the option needs one of two cases. Either the opposing faction
			// is not at war with the main hero's faction and the main hero is not wounded, or the
			// current encounter is with an enemy. Example: the main hero is wounded and the
			// opponent's army is friendly, so the first case fails, and the option appears only if
			// PlayerEncounter.Current.IsEnemy is true.
			return MapEvent.PlayerMapEvent != null && armyAllowsJoining && MapEvent.PlayerMapEvent.GetLeaderParty(PartyBase.MainParty.OpponentSide) != null && ((!FactionManager.IsAtWarAgainstFaction(Hero.MainHero.MapFaction, MapEvent.PlayerMapEvent.GetLeaderParty(PartyBase.MainParty.OpponentSide).MapFaction) && !Hero.MainHero.IsWounded) || PlayerEncounter.Current.IsEnemy);
		}

		public static bool game_menu_encounter_talk_with_lord_on_condition(MenuCallbackArgs args)
		{
			// Offered only while the player has a map event. It fills the LORD text properties
			// from the opposing leader party's hero, which must not be null here.
			if (MapEvent.PlayerMapEvent != null)
			{
				StringHelpers.SetCharacterProperties("LORD", MapEvent.PlayerMapEvent.GetLeaderParty(PartyBase.MainParty.OpponentSide).LeaderHero.CharacterObject, null, false);
				return true;
			}
			return false;
		}

		public static void game_menu_encounter_talk_with_lord_on_consequence(MenuCallbackArgs args)
		{
			PartyBase partyBase = MapEvent.PlayerMapEvent.GetLeaderParty(PartyBase.MainParty.OpponentSide);
			// Unlike the cheat conversation above, the context is PartyEncounter and both sides
			// pass their parties. BeginWait is called on the map event after the conversation is
			// opened.
			Campaign.Current.CurrentConversationContext = ConversationContext.PartyEncounter;
			CharacterObject characterObject = partyBase.LeaderHero.CharacterObject;
			CampaignMapConversation.OpenConversation(new ConversationCharacterData(CharacterObject.PlayerCharacter, PartyBase.MainParty, false, false, false, false, false), new ConversationCharacterData(characterObject, partyBase, false, false, false, false, false));
			MapEvent.PlayerMapEvent.BeginWait();
		}

		public static bool game_menu_encounter_sneak_on_condition(MenuCallbackArgs args)
		{
			// Always false, so this option is never offered.
			return false;
		}

		public static void game_menu_siege_encounter_attack_on_consequence(MenuCallbackArgs args)
		{
			// Each involved party is checked before the battle opens. War is declared for a party
			// whose faction is not the player clan, not already at war with it, and on the other
			// side from the main party. This happens before the battle mission opens and the
			// aftermath begins.
			foreach (PartyBase partyBase in MobileParty.MainParty.MapEvent.InvolvedParties)
			{
				if (partyBase.MapFaction != Clan.PlayerClan && !FactionManager.IsAtWarAgainstFaction(Clan.PlayerClan, partyBase.MapFaction) && partyBase.Side != PartyBase.MainParty.Side)
				{
					// The declaration is made against the player clan's kingdom, not against the
					// clan itself.
					DeclareWarAction.ApplyDeclareWarOverSettlement(partyBase.MapFaction, Clan.PlayerClan.Kingdom);
				}
			}
			CampaignMission.OpenBattleMission("battle_terrain");
			MapEvent.PlayerMapEvent.BeginAftermath();
		}

		public static void game_menu_encounter_sneak_on_consequence(MenuCallbackArgs args)
		{
			// Opens the sneak mission with a fixed scene id, with no check of the current
			// settlement.
			CampaignMission.OpenSneakMission("scn_sneak_mission_desert");
		}

		public static void game_menu_battle_ended_win_continue_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_minor_faction_base_on_init(MenuCallbackArgs args)
		{
		}

		public static bool talk_with_minor_faction_leader_on_condition(MenuCallbackArgs args)
		{
			// True at once when the current settlement's faction leader is located in this
			// settlement. Otherwise it is true if any party there has a leader hero of the
			// settlement's map faction, and false when no such party exists.
			if (Settlement.CurrentSettlement.MapFaction.Leader.CurrentSettlement == Settlement.CurrentSettlement)
			{
				return true;
			}
			using (IEnumerator<MobileParty> enumerator = Settlement.CurrentSettlement.Parties.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					if (enumerator.Current.LeaderHero != null && enumerator.Current.LeaderHero.MapFaction == Settlement.CurrentSettlement.MapFaction)
					{
						return true;
					}
				}
			}
			return false;
		}

		public static void talk_with_minor_faction_leader_on_consequence(MenuCallbackArgs args)
		{
			// Uses the same tests as talk_with_minor_faction_leader_on_condition to pick whom to
			// talk to. The faction leader is preferred, and otherwise the first matching party
			// leader in enumeration order is used.
			Hero hero = null;
			if (Settlement.CurrentSettlement.MapFaction.Leader.CurrentSettlement == Settlement.CurrentSettlement)
			{
				hero = Settlement.CurrentSettlement.MapFaction.Leader;
			}
			else
			{
				foreach (MobileParty mobileParty in Settlement.CurrentSettlement.Parties)
				{
					if (mobileParty.LeaderHero != null && mobileParty.LeaderHero.MapFaction == Settlement.CurrentSettlement.MapFaction)
					{
						hero = mobileParty.LeaderHero;
						break;
					}
				}
			}
			// If neither test finds a hero, no conversation opens and the menu stays as it is.
			if (hero != null)
			{
				// The player side passes the main party, while the other hero is given no party
				// even when found through a party.
				CampaignMapConversation.OpenConversation(new ConversationCharacterData(CharacterObject.PlayerCharacter, PartyBase.MainParty, false, false, false, false, false), new ConversationCharacterData(hero.CharacterObject, null, false, false, false, false, false));
			}
		}

		public static void game_menu_minor_faction_base_on_consequence(MenuCallbackArgs args)
		{
			// Ends the player encounter.
			PlayerEncounter.Finish(true);
		}

		public static void game_menu_encounter_win_on_consequence(MenuCallbackArgs args)
		{
			// Leaves the menu before InitSimulation runs. The simulation is started only when the
			// encounter exists and InitSimulation produced a BattleSimulation.
			GameMenu.ExitToLast();
			PlayerEncounter.InitSimulation();
			if (PlayerEncounter.Current != null && PlayerEncounter.Current.BattleSimulation != null)
			{
				((MapState)Game.Current.GameStateManager.ActiveState).StartBattleSimulation();
			}
		}

		private static void CreateBattleResultScreen(MenuCallbackArgs args, BattleSideEnum winnerSide)
		{
			// Uses neither args nor winnerSide; it only begins the player simulation on the
			// current player map event.
			MapEvent.PlayerMapEvent.BeginPlayerSimulation();
		}

		public static void game_menu_encounter_win_continue_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static bool game_menu_taken_prisoner_on_condition(MenuCallbackArgs args)
		{
			// Always offered, marked with the Continue leave type.
			args.optionLeaveType = GameMenuOption.LeaveType.Continue;
			return true;
		}

		public static void game_menu_join_order_attack_continue_on_consequence(MenuCallbackArgs args)
		{
			// Chooses the next menu from the player map event's settlement. With no settlement it
			// goes to encounter, and with a hideout it goes to hideout.
			MapEvent playerMapEvent = MapEvent.PlayerMapEvent;
			if (playerMapEvent.MapEventSettlement == null)
			{
				GameMenu.SwitchToMenu("encounter");
				return;
			}
			if (playerMapEvent.MapEventSettlement.IsHideout)
			{
				GameMenu.SwitchToMenu("hideout");
				return;
			}
			// Any other settlement reaches a failed assertion, and no menu switch happens.
			Debug.FailedAssert("Call morgan. This is not ambush or hideout.", "C:\\Develop\\mb3\\Source\\Bannerlord\\TaleWorlds.CampaignSystem\\GameMenus\\game_menus.xml.cs", "game_menu_join_order_attack_continue_on_consequence", 606);
		}

		public static void game_menu_battle_retreat_continue_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_request_entry_approved_continue_on_consequence(MenuCallbackArgs args)
		{
			// The location encounter is flagged as being inside the settlement right after
			// switching to the town menu.
			GameMenu.SwitchToMenu("town");
			PlayerEncounter.LocationEncounter.IsInsideOfASettlement = true;
		}

		public static void game_request_entry_to_castle_approved_continue_on_consequence(MenuCallbackArgs args)
		{
			// An approved castle entry opens the castle menu, while a rejected one (below) returns
			// to castle_outside.
			GameMenu.SwitchToMenu("castle");
		}

		public static bool game_request_entry_to_castle_approved_continue_on_condition(MenuCallbackArgs args)
		{
			args.optionLeaveType = GameMenuOption.LeaveType.Continue;
			return true;
		}

		public static void game_request_entry_rejected_continue_on_consequence(MenuCallbackArgs args)
		{
			// A rejected town entry leads to the town_guard menu rather than back to the town.
			GameMenu.SwitchToMenu("town_guard");
		}

		public static void game_request_entry_to_castle_rejected_continue_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.SwitchToMenu("castle_outside");
		}

		public static void menu_sneak_into_town_succeeded_continue_on_consequence(MenuCallbackArgs args)
		{
			// Enters the town menu directly, the same target as an approved entry request.
			GameMenu.SwitchToMenu("town");
		}

		public static bool menu_sneak_into_town_succeeded_continue_on_condition(MenuCallbackArgs args)
		{
			args.optionLeaveType = GameMenuOption.LeaveType.Continue;
			return true;
		}

		public static void game_menu_sneak_into_town_caught_on_init(MenuCallbackArgs args)
		{
			// Applies the crime rating that the campaign's CrimeModel gives for Smuggling to the
			// current settlement's map faction.
			ChangeCrimeRatingAction.Apply(Settlement.CurrentSettlement.MapFaction, Campaign.Current.Models.CrimeModel.GetCrimeRatingOf(CrimeModel.CrimeType.Smuggling, Array.Empty<object>()), true);
		}

		public static void conversation_sneak_caught_fight_on_consequence(MenuCallbackArgs args)
		{
			// This callback sets the leave type itself and then opens the fight mission right
			// away.
			args.optionLeaveType = GameMenuOption.LeaveType.Mission;
			LocationEncounter locationEncounter = PlayerEncounter.LocationEncounter;
			Location centerLocation = LocationComplex.Current.GetLocationWithId("center");
			// The town's wall level chooses the scene name of the "center" location and is also
			// passed to the mission. GetComponent<Town> assumes the current settlement is a town.
			int wallLevel = Settlement.CurrentSettlement.GetComponent<Town>().GetWallLevel();
			CampaignMission.OpenSneakIntoTownFightMission(centerLocation.GetSceneName(wallLevel), centerLocation, wallLevel);
		}

		public static void mno_continue_sneak_into_town_caught_dispersed_guards_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.SwitchToMenu("town");
		}

		public static void game_menu_town_stealth_on_init(MenuCallbackArgs args)
		{
			// Does nothing unless a next location was queued in the GameMenuManager.
			if (Campaign.Current.GameMenuManager.NextLocation != null)
			{
				PlayerEncounter.LocationEncounter.CreateAndOpenMissionController(Campaign.Current.GameMenuManager.NextLocation, Campaign.Current.GameMenuManager.PreviousLocation, null, null);
				// Both queued locations are cleared after the mission controller opens, so a later
				// init of this menu does not open it again.
				Campaign.Current.GameMenuManager.NextLocation = null;
				Campaign.Current.GameMenuManager.PreviousLocation = null;
			}
		}

		public static void game_menu_captivity_castle_taken_prisoner_cont_on_consequence(MenuCallbackArgs args)
		{
			// Leaves the menu first, then adjusts the main party's member roster for the player
			// character by -1. After that, TakePrisonerAction makes the current settlement's party
			// hold the main hero.
			GameMenu.ExitToLast();
			PartyBase.MainParty.AddElementToMemberRoster(CharacterObject.PlayerCharacter, -1, true);
			TakePrisonerAction.Apply(Settlement.CurrentSettlement.Party, Hero.MainHero);
		}

		public static bool game_menu_captivity_castle_taken_prisoner_cont_on_condition(MenuCallbackArgs args)
		{
			args.optionLeaveType = GameMenuOption.LeaveType.Continue;
			return true;
		}

		public static void game_menu_successfully_escaped_cont_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_captivity_taken_prisoner_cheat_on_consequence(MenuCallbackArgs args)
		{
			PlayerEncounter.Finish(true);
		}

		public static bool game_menu_captivity_taken_prisoner_cheat_on_condition(MenuCallbackArgs args)
		{
			// The cheat option appears only in development mode.
			return Game.Current.IsDevelopmentMode;
		}

		public static void menu_captivity_castle_remain_cont_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_menu_lord_relations_on_consequence(MenuCallbackArgs args)
		{
		}

		public static void game_menu_marketplace_marketplace_trade_on_consequence(MenuCallbackArgs args)
		{
			// Logs the callback name, then opens the trade screen. The screen gets the
			// settlement's item roster and its Town component, so the settlement must have one.
			Debug.Print("game_menu_marketplace_marketplace_trade_on_consequence", 0, Debug.DebugColor.White, 17592186044416UL);
			Settlement currentSettlement = Settlement.CurrentSettlement;
			InventoryManager.OpenScreenAsTrade(currentSettlement.ItemRoster, currentSettlement.GetComponent<Town>(), InventoryManager.InventoryCategoryType.None, null);
		}

		public static void game_menu_marketplace_leave_marketplace_on_consequence(MenuCallbackArgs args)
		{
			// Both leaving the marketplace and going back from waiting return to the town menu.
			GameMenu.SwitchToMenu("town");
		}

		public static void game_menu_town_wait_go_back_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.SwitchToMenu("town");
		}

		public static void game_menu_village_steal_cattle_confirm_forget_it_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.SwitchToMenu("village");
		}

		public static void game_menu_village_loot_no_resist_leave_on_consequence(MenuCallbackArgs args)
		{
			// Leaving an unresisted loot returns to the village hostile-action menu, not the main
			// village menu.
			GameMenu.SwitchToMenu("village_hostile_action");
		}

		public static void game_menu_village_loot_defeat_mno_continue_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_new_game_begin_on_init(MenuCallbackArgs args)
		{
		}

		public static void game_menu_village_menu_on_init(MenuCallbackArgs args)
		{
			Village village = Settlement.CurrentSettlement.Village;
		}

		public static void game_menu_village_looted_leave_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_village_loot_continue_yes_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_village_loot_continue_no_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_village_attack_bandits_on_consequence(MenuCallbackArgs args)
		{
			// Towns supply their wall level; any other settlement uses level 1 for picking the
			// "center" scene.
			int wallLevel = Settlement.CurrentSettlement.IsTown ? Settlement.CurrentSettlement.GetComponent<Town>().GetWallLevel() : 1;
			CampaignMission.OpenBattleMission(LocationComplex.Current.GetScene("center", wallLevel));
			// After the battle mission opens, the map event begins its aftermath and encounter is
			// queued as the next menu.
			MapEvent.PlayerMapEvent.BeginAftermath();
			Campaign.Current.GameMenuManager.SetNextMenu("encounter");
		}

		public static void game_menu_looted_town_continue_on_consequence(MenuCallbackArgs args)
		{
			Settlement currentSettlement = Settlement.CurrentSettlement;
			// Uses ActivateGameMenu rather than SwitchToMenu. Example: a town of the player's own
			// faction that is not taken opens "town". The same town with IsTaken set, or any town
			// of another faction, opens "town_outside".
			GameMenu.ActivateGameMenu((currentSettlement.MapFaction != Hero.MainHero.MapFaction || currentSettlement.GetComponent<Town>().IsTaken) ? "town_outside" : "town");
		}

		public static void game_menu_looted_town_leave_on_consequence(MenuCallbackArgs args)
		{
			// Movement is set to hold before leaving. LeaveSettlement is called only when the main
			// party is in a settlement, and the encounter is finished in either case.
			MobileParty.MainParty.SetMoveModeHold();
			if (MobileParty.MainParty.CurrentSettlement != null)
			{
				PlayerEncounter.LeaveSettlement();
			}
			PlayerEncounter.Finish(true);
		}

		public static bool game_menu_village_recruit_volunteers_on_condition(MenuCallbackArgs args)
		{
			// Recruiting volunteers and telling war stories are offered only while the village
			// state is Normal.
			return Settlement.CurrentSettlement.Village.VillageState == Village.VillageStates.Normal;
		}

		public static bool game_menu_village_change_production_on_condition(MenuCallbackArgs args)
		{
			// Changing production also requires the main hero to lead the clan that owns the
			// village.
			return Settlement.CurrentSettlement.OwnerClan.Leader == Hero.MainHero && Settlement.CurrentSettlement.Village.VillageState == Village.VillageStates.Normal;
		}

		public static bool game_menu_village_tell_war_stories_on_condition(MenuCallbackArgs args)
		{
			return Settlement.CurrentSettlement.Village.VillageState == Village.VillageStates.Normal;
		}

		public static bool game_menu_village_train_peasants_against_bandits_qst_on_condition(MenuCallbackArgs args)
		{
			// Always false, so this option is never offered.
			return false;
		}

		public static void game_menu_menu_village_infest_bandits_result_on_init(MenuCallbackArgs args)
		{
		}

		public static void game_menu_menu_village_infest_bandits_result_mno_infest_bandits_result_continue_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_menu_village_infestation_removed_mno_village_bandits_defeated_accept_on_consequence(MenuCallbackArgs args)
		{
			// Accepting after the bandits are defeated opens the battle loot screen instead of
			// leaving the menu.
			InventoryManager.OpenCampaignBattleLootScreen();
		}

		public static void game_menu_menu_village_infestation_removed_mno_village_bandits_defeated_cont_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_menu_village_infestation_removed_on_init(MenuCallbackArgs args)
		{
			// If the player map event has already reached the End state, the menu closes as soon
			// as it opens.
			if (MapEvent.PlayerMapEvent.State == MapEventState.End)
			{
				GameMenu.ExitToLast();
			}
		}

		public static void game_menu_menu_village_take_food_mno_let_them_keep_it_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.SwitchToMenu("village");
		}

		public static bool game_menu_tell_war_stories_on_condition(MenuCallbackArgs args)
		{
			return Settlement.CurrentSettlement.Village.VillageState == Village.VillageStates.Normal;
		}

		public static bool game_menu_kingdom_mno_call_to_arms_on_condition(MenuCallbackArgs args)
		{
			// Only the leader of the main hero's map faction gets the call-to-arms option.
			return Hero.MainHero.MapFaction.Leader == Hero.MainHero;
		}

		public static void game_menu_kingdom_mno_call_to_arms_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static bool mno_castle_taken_claim__for_spouse_on_condition(MenuCallbackArgs args)
		{
			// Both spouse options are offered only while the main hero has a spouse.
			return Hero.MainHero.Spouse != null;
		}

		public static bool mno_appoint_spouse_on_condition(MenuCallbackArgs args)
		{
			return Hero.MainHero.Spouse != null;
		}

		public static bool mno_appoint_npc_item_on_condititon(MenuCallbackArgs args)
		{
			// The cast expects the repeat list to hold Heroes. COMPANION is set for each item, and
			// the method returns false for every item.
			Hero hero = (Hero)args.MenuContext.GetCurrentRepeatableObject();
			MBTextManager.SetTextVariable("COMPANION", hero.CharacterObject.Name, false);
			return false;
		}

		public static void game_menu_camp_create_character_portrait_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void menu_castle_entry_denied_on_init(MenuCallbackArgs args)
		{
		}

		public static void menu_castle_taken_before_election_on_init(MenuCallbackArgs args)
		{
			MBTextManager.SetTextVariable("TOWN_NAME", Settlement.CurrentSettlement.Name, false);
			// The direct cast to Kingdom throws when the main hero's map faction is not a Kingdom.
			StringHelpers.SetCharacterProperties("KING", ((Kingdom)Hero.MainHero.MapFaction).Ruler.CharacterObject, null, false);
			Settlement.CurrentSettlement.GetComponent<Town>();
		}

		public static void mno_castle_taken_election_continue_on_consequence(MenuCallbackArgs args)
		{
			Settlement currentSettlement = Settlement.CurrentSettlement;
			MBTextManager.SetTextVariable("TOWN_NAME", currentSettlement.Name, false);
			StringHelpers.SetCharacterProperties("KING", ((Kingdom)Hero.MainHero.MapFaction).Ruler.CharacterObject, null, false);
			MBTextManager.SetTextVariable("TOWN_NAME", currentSettlement.Name, false);
			// LORD is filled from the leader of the clan that owns the settlement before the menu
			// switches to town_outside.
			StringHelpers.SetCharacterProperties("LORD", currentSettlement.OwnerClan.Leader.CharacterObject, null, false);
			GameMenu.SwitchToMenu("town_outside");
		}

		public static void menu_castle_taken_for_faction_on_init(MenuCallbackArgs args)
		{
			MBTextManager.SetTextVariable("TOWN_NAME", Settlement.CurrentSettlement.Name, false);
			StringHelpers.SetCharacterProperties("KING", ((Kingdom)Hero.MainHero.MapFaction).Ruler.CharacterObject, null, false);
		}

		public static void menu_requested_castle_granted_to_player_on_init(MenuCallbackArgs args)
		{
			// The owner's settlement is compared with each village's Bound to find the villages
			// tied to this town.
			Town town = Settlement.CurrentSettlement.GetComponent<Town>();
			Kingdom kingdom = Hero.MainHero.MapFaction as Kingdom;
			int villageCount = 0;
			foreach (Settlement settlement in Campaign.Current.Settlements)
			{
				if (settlement.IsVillage && settlement.Village.Bound == town.Owner.Settlement)
				{
					// The first bound village sets LEFT. Each later village sets RIGHT and then
					// replaces LEFT with the str_LEFT_and_RIGHT text, so the names chain together.
					// Example with villages A and B: LEFT is A, then RIGHT becomes B and LEFT
					// becomes that joined text.
					if (villageCount == 0)
					{
						MBTextManager.SetTextVariable("LEFT", settlement.Name, false);
						villageCount++;
					}
					else
					{
						MBTextManager.SetTextVariable("RIGHT", settlement.Name, false);
						MBTextManager.SetTextVariable("LEFT", GameTexts.FindText("str_LEFT_and_RIGHT", null), false);
						villageCount++;
					}
				}
			}
			// The village text variables are set only when at least one bound village was found.
			// VILLAGE_COUNT is 1 for two or more villages and 0 for exactly one.
			if (villageCount > 0)
			{
				MBTextManager.SetTextVariable("VILLAGE_COUNT", (villageCount > 1) ? 1 : 0);
				MBTextManager.SetTextVariable("VILLAGE_NAMES", GameTexts.FindText("str_LEFT_ONLY", null), false);
				MBTextManager.SetTextVariable("VILLAGES", GameTexts.FindText("str_nearby_villages", null), false);
			}
			MBTextManager.SetTextVariable("TOWN_NAME", town.Owner.Name, false);
			StringHelpers.SetCharacterProperties("KING", kingdom.Ruler.CharacterObject, null, false);
		}

		public static void menu_requested_castle_granted_to_player_husband_on_init(MenuCallbackArgs args)
		{
			// Builds the same village list as menu_requested_castle_granted_to_player_on_init.
			Town town = Settlement.CurrentSettlement.GetComponent<Town>();
			Kingdom kingdom = Hero.MainHero.MapFaction as Kingdom;
			int villageCount = 0;
			foreach (Settlement settlement in Campaign.Current.Settlements)
			{
				if (settlement.IsVillage && settlement.Village.Bound == town.Owner.Settlement)
				{
					if (villageCount == 0)
					{
						MBTextManager.SetTextVariable("LEFT", settlement.Name, false);
						villageCount++;
					}
					else
					{
						MBTextManager.SetTextVariable("RIGHT", settlement.Name, false);
						MBTextManager.SetTextVariable("LEFT", GameTexts.FindText("str_LEFT_and_RIGHT", null), false);
						villageCount++;
					}
				}
			}
			// Unlike the plain grant menu, the village variables are set even when villageCount is
			// 0, and VILLAGE_COUNT is then 0 as with a single village.
			MBTextManager.SetTextVariable("VILLAGE_COUNT", (villageCount > 1) ? 1 : 0);
			MBTextManager.SetTextVariable("VILLAGE_NAMES", GameTexts.FindText("str_LEFT_ONLY", null), false);
			MBTextManager.SetTextVariable("VILLAGES", GameTexts.FindText("str_nearby_villages", null), false);
			MBTextManager.SetTextVariable("TOWN_NAME", town.Owner.Name, false);
			StringHelpers.SetCharacterProperties("KING", kingdom.Ruler.CharacterObject, null, false);
			// HUSBAND needs the main hero's spouse to be non-null.
			StringHelpers.SetCharacterProperties("HUSBAND", Hero.MainHero.Spouse.CharacterObject, null, false);
		}

		public static void menu_requested_castle_granted_to_another_continue_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.SwitchToMenu("town_outside");
		}

		public static void menu_give_center_to_player_on_init(MenuCallbackArgs args)
		{
			Town town = Settlement.CurrentSettlement.GetComponent<Town>();
			Kingdom kingdom = Hero.MainHero.MapFaction as Kingdom;
			// TOWN_NAME comes from the town's owner rather than from the current settlement's own
			// name.
			MBTextManager.SetTextVariable("TOWN_NAME", town.Owner.Name, false);
			StringHelpers.SetCharacterProperties("KING", kingdom.Ruler.CharacterObject, null, false);
		}

		public static void mno_give_center_to_player_reject_on_consequence(MenuCallbackArgs args)
		{
			Settlement.CurrentSettlement.GetComponent<Town>();
		}

		public static void mno_leave_faction_give_back_on_consequence(MenuCallbackArgs args)
		{
			IFaction mapFaction = Hero.MainHero.MapFaction;
			// The player clan leaves its kingdom, and the menu closes.
			ChangeKingdomAction.ApplyByLeaveKingdom(Hero.MainHero.Clan, true);
			GameMenu.ExitToLast();
		}

		public static void mno_leave_faction_hold_on_consequence(MenuCallbackArgs args)
		{
			IFaction mapFaction = Hero.MainHero.MapFaction;
			// Ownership of the current settlement changes first, and only then does the player
			// clan leave its kingdom with rebellion.
			ChangeOwnerOfSettlementAction.ApplyByLeaveFaction(Hero.MainHero, Settlement.CurrentSettlement);
			ChangeKingdomAction.ApplyByLeaveWithRebellionAgainstKingdom(Clan.PlayerClan, true);
			GameMenu.ExitToLast();
		}

		public static void mno_leave_faction_cancel_on_consequence(MenuCallbackArgs args)
		{
			IFaction mapFaction = Hero.MainHero.MapFaction;
			GameMenu.ExitToLast();
		}

		public static bool game_menu_wait_at_ambush_spot_on_condition(MenuCallbackArgs args)
		{
			// Returns false as soon as any party at the current settlement belongs to a faction at
			// war with the main party's faction. It returns true when none do, including when no
			// parties are there.
			using (IEnumerator<MobileParty> enumerator = Settlement.CurrentSettlement.Parties.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					if (FactionManager.IsAtWarAgainstFaction(enumerator.Current.MapFaction, MobileParty.MainParty.MapFaction))
					{
						return false;
					}
				}
			}
			return true;
		}

		public static void game_menu_wait_at_ambush_spot_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_menu_kingdom_army_quest_report_to_army_on_init(MenuCallbackArgs args)
		{
			// First throws if the main hero's kingdom has no armies, and the cast throws if the
			// faction is not a Kingdom.
			Army army = ((Kingdom)Hero.MainHero.MapFaction).Armies.First<Army>();
			// The troop count starts at 2 and adds 3 per town and 1 per other settlement whose
			// owner clan leader is the main hero. The sum is multiplied by 4 and capped at 60.
			// Example: one town and two villages give (2+3+1+1)*4 = 28, while five towns give 17*4
			// = 68, capped to 60.
			int troopCount = 2;
			foreach (Settlement settlement in Campaign.Current.Settlements)
			{
				if (settlement.OwnerClan.Leader == Hero.MainHero)
				{
					troopCount += (settlement.IsTown ? 3 : 1);
				}
			}
			troopCount *= 4;
			troopCount = MathF.Min(troopCount, 60);
			MBTextManager.SetTextVariable("ARMY_LEADER", army.ArmyOwner.Name, false);
			// LEADER_GENDER is 1 for a female army owner and 0 otherwise.
			MBTextManager.SetTextVariable("LEADER_GENDER", army.ArmyOwner.IsFemale ? 1 : 0);
			MBTextManager.SetTextVariable("TROOP_COUNT", troopCount);
		}

		public static void game_menu_menu_oath_fulfilled_on_init(MenuCallbackArgs args)
		{
			MBTextManager.SetTextVariable("FACTION_OWNER", Hero.MainHero.MapFaction.Leader.Name, false);
		}

		public static void game_menu_menu_oath_fulfilled_mno_dont_renew_oath_on_consequence(MenuCallbackArgs args)
		{
			// Refusing to renew leaves the kingdom and sets the renewal day to -1. It then pops
			// the game state instead of exiting to the last menu.
			ChangeKingdomAction.ApplyByLeaveKingdom(Hero.MainHero.Clan, true);
			Campaign.Current.KingdomManager.PlayerMercenaryServiceNextRenewDay = -1f;
			Game.Current.GameStateManager.PopState(0);
		}

		public static void game_menu_menu_oath_fulfilled_mno_renew_oath_on_consequence(MenuCallbackArgs args)
		{
			// Renewing schedules the next renewal 720 after the current campaign time.
			Campaign.Current.KingdomManager.PlayerMercenaryServiceNextRenewDay = Campaign.CurrentTime + 720f;
			GameMenu.ExitToLast();
		}

		public static void game_menu_menu_kingdom_army_quest_report_to_army_mno_continue_on_consequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void LeaveEncounterOnConsequence(MenuCallbackArgs args)
		{
			GameMenu.ExitToLast();
		}

		public static void game_menu_equipment_test_on_consequence(MenuCallbackArgs args)
		{
			// Opens the equipment test mission with a fixed scene id.
			Campaign.Current.CampaignMissionManager.OpenEquipmentTestMission("casey_test");
		}
	}
}
