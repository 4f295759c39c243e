/*
 * Adds player-run tournaments to the campaign: a paid option in the town arena menu, and
 * tournaments in the player's towns when the player's child is born. A static week counter gates
 * the paid option. Hosting sets it to 0, each weekly tick adds one, and the menu condition needs
 * it to be at least 1. After paying, the player must therefore wait for the next weekly tick
 * before hosting again.
 */
using System;
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.CampaignSystem.SandBox.Source.TournamentGames;
using TaleWorlds.Core;
using System.Linq;

namespace ContextualTournaments
{
    internal class ContextualTournamentsBehaviorBase : TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors.EncounterGameMenuBehavior
    {
        public ContextualTournamentsBehaviorBase()
        {
            week = 1;
        }

        public override void RegisterEvents()
        {
            // The listeners are non-serialized, so they are attached each time events are
            // registered rather than kept in the save.
            CampaignEvents.OnSessionLaunchedEvent.AddNonSerializedListener(this, new Action<CampaignGameStarter>(OnSessionLaunched));
            CampaignEvents.OnGivenBirthEvent.AddNonSerializedListener(this, new Action<Hero, List<Hero>, int>(OnGivenBirth));
            CampaignEvents.WeeklyTickEvent.AddNonSerializedListener(this, new Action(WeeklyTick));
        }

        private void OnSessionLaunched(CampaignGameStarter campaignGameStarter)
        {
            // The condition and consequence are static and read Settlement.CurrentSettlement, so
            // they act on whichever town's arena menu is open.
            campaignGameStarter.AddGameMenuOption("town_arena", "host_tournament", "Host a tournament in your honor (2000{GOLD_ICON})", game_menu_town_arena_host_tournament_condition, game_menu_town_arena_host_tournament_consequence, false, 1, false);
        }

        /// <summary>
        /// Static, so the value is shared by every instance and never saved; each new behaviour sets
        /// it to 1, which makes the option available at once in each campaign.
        /// </summary>
        private static int week = 1;
        private void WeeklyTick()
        {
            week += 1;
        }

        private void OnGivenBirth(Hero mother, List<Hero> aliveChildren, int stillBornCount)
        {
            // The birth counts when the mother is the player or is married to the main hero. Every
            // town whose owning clan is led by the player then gets a new tournament, or only the
            // announcement if one is already running.
            if (mother.IsHumanPlayerCharacter || mother.Spouse == Hero.MainHero)
            {
                foreach (Settlement town in Settlement.All)
                {
                    if (!town.HasTournament && town.IsTown && town.OwnerClan.Leader.IsHumanPlayerCharacter)
                    {
                        TournamentGame tournamentGame = new FightTournamentGame(town.Town);
                        Campaign.Current.TournamentManager.AddTournament(tournamentGame);
                        InformationManager.DisplayMessage(new InformationMessage("To celebrate the birth of your child, a tournament has been called at " + town.Town.Name));
                        // This keeps a town that has just been given a tournament from also
                        // reaching the second branch below.
                        continue;
                    }
                    if (town.HasTournament && town.IsTown && town.OwnerClan.Leader.IsHumanPlayerCharacter)
                    {
                        InformationManager.DisplayMessage(new InformationMessage("To celebrate the birth of your child, a tournament has been called at " + town.Town.Name));
                    }
                }
            }
        }

        private static bool game_menu_town_arena_host_tournament_condition(MenuCallbackArgs args)
        {
            args.optionLeaveType = GameMenuOption.LeaveType.Continue;
            // For example, right after hosting, week is 0 and the option is hidden. One weekly
            // tick makes it 1, and the option shows again if the town has no tournament, is led by
            // the player's clan, and the leader holds at least 2000 gold.
            return !Settlement.CurrentSettlement.HasTournament && Settlement.CurrentSettlement.IsTown && Settlement.CurrentSettlement.OwnerClan.Leader.IsHumanPlayerCharacter && !(week < 1) && Settlement.CurrentSettlement.OwnerClan.Leader.Gold >= 2000;
        }

        private static void game_menu_town_arena_host_tournament_consequence(MenuCallbackArgs args)
        {
            Settlement currentSettlement = Settlement.CurrentSettlement;
            if (currentSettlement.IsTown)
            {
                // The gold comes from the owning clan's leader, whom the condition requires to be
                // the player.
                Settlement.CurrentSettlement.OwnerClan.Leader.ChangeHeroGold(-2000);
                TournamentGame tournamentGame = new FightTournamentGame(currentSettlement.Town);
                Campaign.Current.TournamentManager.AddTournament(tournamentGame);
                InformationManager.DisplayMessage(new InformationMessage("You've spent 2000 gold on hosting Tournament at " + currentSettlement.Town.Name));
                // Setting week to 0 hides the option until the next WeeklyTick raises it back to
                // 1.
                week = 0;
                // Reopens the arena menu so its options reflect the new tournament and the reset
                // counter.
                GameMenu.ActivateGameMenu("town_arena");
            }
        }
    }
}
