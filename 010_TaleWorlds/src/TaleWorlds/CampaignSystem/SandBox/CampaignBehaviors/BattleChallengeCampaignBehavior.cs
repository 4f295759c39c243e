/*
 * Adds a pre-battle single-combat option to hostile lord encounters: when a session launches it
 * registers the lord's challenge and refusal dialog lines, plus a starter menu and an end menu for
 * the duel. Trait- and relation-based conditions decide which lord reply appears. The champion
 * condition picks the lord's fighter and offers the player's companions as choices. Accept and
 * choose consequences fill _playersChar and _opponentChar and raise
 * PlayerEncounter.BattleChallenge, while reject consequences route straight to the end menu. The
 * starter menu's init later reads those fields to open the duel mission when
 * ChallengeMissionResult is None; otherwise it hands over to the end menu, whose text is keyed by
 * that result.
 */
using System.Collections.Generic;
using System.Linq;
using Helpers;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors
{
    public class BattleChallengeCampaignBehavior : CampaignBehaviorBase
    {
        /// <summary>
        /// Outcome of the challenge; its int value is the variation id for
        /// "str_duel_player_result", and None (-1) makes the starter menu open a new mission
        /// instead of switching to the end menu.
        /// </summary>
        private enum ChallengeMissionResultEnum
        {
            None = -1,
            PlayerLost,
            PlayerWon,
            PlayerChampLost,
            PlayerChampWon
        }

        /// <summary>
        /// Fighter for the encountered lord: either a random companion picked by the champion
        /// condition or the encountered party's leader when a personal duel is accepted, read when
        /// the mission opens.
        /// </summary>
        private CharacterObject _opponentChar;

        /// <summary>
        /// Fighter for the player: the player character for a personal duel, or the companion
        /// chosen from the repeatable line for a champion duel.
        /// </summary>
        private CharacterObject _playersChar;

        private ChallengeMissionResultEnum ChallengeMissionResult = ChallengeMissionResultEnum.None;

        /// <summary>
        /// Only the session-launch event is hooked; the dialogs and menus are registered from its
        /// handler.
        /// </summary>
        public override void RegisterEvents()
        {
            CampaignEvents.OnSessionLaunchedEvent.AddNonSerializedListener(this, OnSessionLaunched);
        }

        /// <summary>
        /// Writes nothing, so the challenge fields and result are not stored in the save data.
        /// </summary>
        public override void SyncData(IDataStore dataStore)
        {
        }

        public void OnSessionLaunched(CampaignGameStarter campaignGameStarter)
        {
            AddDialogs(campaignGameStarter);
            AddGameMenus(campaignGameStarter);
        }

        /// <summary>
        /// The starter menu has no options; its init either launches the duel mission or switches
        /// to the end menu.
        /// </summary>
        protected void AddGameMenus(CampaignGameStarter starter)
        {
            starter.AddGameMenu("duel_starter_menu", "{=!}This won't shown to the player", game_menu_duel_starter_menu_on_init);
            // {DUEL_RESULT} is filled by game_menu_duel_end_menu_on_init from the current
            // ChallengeMissionResult.
            starter.AddGameMenu("duel_end_menu", "{=lKoaSWLf}{DUEL_RESULT}", game_menu_duel_end_menu_on_init);
            starter.AddGameMenuOption("duel_end_menu", "mno_duel_end_continue", "{=veWOovVv}Continue...", duel_end_menu_on_condition, game_menu_duel_end_menu_mno_duel_end_continue_on_consequence, isLeave: false);
        }

        /// <summary>
        /// Always offered; it only sets the Continue leave type on the option.
        /// </summary>
        private bool duel_end_menu_on_condition(MenuCallbackArgs args)
        {
            args.optionLeaveType = GameMenuOption.LeaveType.Continue;
            return true;
        }

        /// <summary>
        /// Several lord lines share the input token "party_encounter_lord_hostile_attacker_3" (and
        /// "_3a"); each carries its own condition, and the "_3" lines have none, so they are not
        /// filtered by traits or relations.
        /// </summary>
        protected void AddDialogs(CampaignGameStarter starter)
        {
            // Personal-duel offer; the two player lines under
            // "party_encounter_lord_challenge_player" accept or reject it.
            starter.AddDialogLine("lord_ask_challenge_player", "party_encounter_lord_hostile_attacker_3", "party_encounter_lord_challenge_player", "{=XbphYvnU}Very well. I believe in doing things according to the old ways. Before our men meet, let's you and I fight in honorable single combat. Draw your sword.", conversation_lord_ask_challenge_player_on_condition, null);
            // Champion-duel offer; its condition picks the lord's champion, sets
            // HOSTILE_CHAMPION_NAME and prepares the player's companion choices.
            starter.AddDialogLine("lord_ask_challenge_champion", "party_encounter_lord_hostile_attacker_3", "party_encounter_lord_challenge_challenge", "{=uct3JyqT}Very well. I believe in doing things according to the old ways. Before our men meet, let our champions duel in honorable single combat. {HOSTILE_CHAMPION_NAME} shall fight for me. Who fights for you?", conversation_lord_ask_challenge_champion_on_condition, null);
            starter.AddDialogLine("lord_dont_ask_challenge_player", "party_encounter_lord_hostile_attacker_3", "close_window", "{=uZOBwhEx}{LORD_RESPONDS_TO_PLAYER_REFUSAL_TO_SURRENDER}", conversation_lord_responds_to_player_refusal_to_surrender_on_condition, null);
            starter.AddDialogLine("lord_dont_ask_challenge_player", "party_encounter_lord_hostile_attacker_3", "close_window", "{=KmfuKH4c}I'll see you on the field of battle, then!", conversation_generic_chivalrous_on_condition, null);
            starter.AddDialogLine("lord_dont_ask_challenge_player_2", "party_encounter_lord_hostile_attacker_3", "close_window", "{=2ckRF4Tb}Die? You're the one who's dying today, dog!", conversation_generic_spiteful_on_condition, null);
            starter.AddDialogLine("lord_dont_ask_challenge_player_3", "party_encounter_lord_hostile_attacker_3", "close_window", "{=OhI7N6ap}If it's a fight you want, then a fight you'll get!", null, null);
            starter.AddDialogLine("lord_dont_ask_challenge_player", "party_encounter_lord_hostile_attacker_3a", "close_window", "{=lGUmdW9n}So be it. I shall put your courage to the test!", conversation_generic_chivalrous_on_condition, null);
            starter.AddDialogLine("lord_dont_ask_challenge_player_2", "party_encounter_lord_hostile_attacker_3a", "close_window", "{=DIjtFVu8}Your last drop of blood? I guess I'll just have to spill it, then.", conversation_generic_ironic_on_condition, null);
            starter.AddDialogLine("lord_dont_ask_challenge_player_2", "party_encounter_lord_hostile_attacker_3a", "close_window", "{=yRlINUML}Hah! I'll see you beg for mercy.", conversation_generic_spiteful_on_condition, null);
            starter.AddDialogLine("lord_dont_ask_challenge_player_3", "party_encounter_lord_hostile_attacker_3a", "close_window", "{=qnw1b0XR}So be it, then!", null, null);
            starter.AddPlayerLine("lord_ask_challenge_player_accept", "party_encounter_lord_challenge_player", "close_window", "{=tbSMt926}I accept your challenge!", null, conversation_lord_ask_challenge_player_accept_on_consequence);
            starter.AddPlayerLine("lord_ask_challenge_player_reject", "party_encounter_lord_challenge_player", "close_window", "{=jIeo090u}I have no time for such games.", null, conversation_lord_ask_challenge_player_reject_on_consequence);
            // Repeatable line: one option per entry in ConversationSentence.ObjectsToRepeatOver,
            // each named through the CHAMPION variable set by its condition.
            starter.AddRepeatablePlayerLine("lord_ask_challenge_champion_choose", "party_encounter_lord_challenge_challenge", "close_window", "{=7rRNjxVE}{CHAMPION.NAME} shall meet your champion.", conversation_lord_ask_challenge_champion_choose_on_condition, conversation_lord_ask_challenge_champion_choose_on_consequence);
            starter.AddPlayerLine("lord_ask_challenge_champion_reject", "party_encounter_lord_challenge_challenge", "close_window", "{=jIeo090u}I have no time for such games.", null, conversation_lord_ask_challenge_champion_reject_on_consequence);
        }

        /// <summary>
        /// Always passes; it sets the text variable shown by the refusal reply, chosen by the
        /// conversation manager for the current conversation character.
        /// </summary>
        private bool conversation_lord_responds_to_player_refusal_to_surrender_on_condition()
        {
            MBTextManager.SetTextVariable("LORD_RESPONDS_TO_PLAYER_REFUSAL_TO_SURRENDER", Campaign.Current.ConversationManager.FindMatchingTextOrNull("str_comment_enemy_responds_to_player_surrender_refusal", CharacterObject.OneToOneConversationCharacter));
            return true;
        }

        /// <summary>
        /// Passes when Generosity plus Valor is positive, e.g. Generosity -1 and Valor 2 gives 1
        /// &gt; 0.
        /// </summary>
        private bool conversation_generic_chivalrous_on_condition()
        {
            if (Hero.OneToOneConversationHero.GetTraitLevel(DefaultTraits.Generosity) + Hero.OneToOneConversationHero.GetTraitLevel(DefaultTraits.Valor) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both parts must hold: Generosity plus Mercy below zero and clan-leader relation under 5;
        /// e.g. Generosity 0, Mercy -1 and relation 4 passes, but relation 5 fails.
        /// </summary>
        private bool conversation_generic_spiteful_on_condition()
        {
            if (Hero.OneToOneConversationHero.GetTraitLevel(DefaultTraits.Generosity) + Hero.OneToOneConversationHero.GetTraitLevel(DefaultTraits.Mercy) < 0 && Hero.OneToOneConversationHero.GetUnmodifiedClanLeaderRelationshipWithPlayer() < 5f)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checked in order: a relation above 10 rules the line out even for an ironic persona;
        /// otherwise an ironic persona passes, else Generosity minus Mercy must be negative, e.g.
        /// Generosity 0 and Mercy 1 gives -1.
        /// </summary>
        private bool conversation_generic_ironic_on_condition()
        {
            if (Hero.OneToOneConversationHero.GetUnmodifiedClanLeaderRelationshipWithPlayer() > 10f)
            {
                return false;
            }
            if (Hero.OneToOneConversationHero.CharacterObject.GetPersona() == DefaultTraits.PersonaIronic)
            {
                return true;
            }
            if (Hero.OneToOneConversationHero.GetTraitLevel(DefaultTraits.Generosity) - Hero.OneToOneConversationHero.GetTraitLevel(DefaultTraits.Mercy) < 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes only for heroes with the curt persona.
        /// </summary>
        private bool conversation_generic_curt_on_condition()
        {
            if (Hero.OneToOneConversationHero.CharacterObject.GetPersona() == DefaultTraits.PersonaCurt)
            {
                return true;
            }
            return false;
        }

        private bool conversation_lord_ask_challenge_player_on_condition()
        {
            if (MBRandom.RandomInt(100) < 0)
            {
                // Clears any earlier result so the starter menu opens a new mission rather than
                // the end menu.
                ChallengeMissionResult = ChallengeMissionResultEnum.None;
                return true;
            }
            return false;
        }

        private bool conversation_lord_ask_challenge_player_to_champion_on_condition()
        {
            if (MBRandom.RandomInt(100) < 100 && Clan.PlayerClan.Renown < 0f && Hero.OneToOneConversationHero.IsNoble && !Hero.OneToOneConversationHero.Noncombatant)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requires companions on both sides before offering a champion duel, then picks the lord's
        /// fighter and lists the player's companions as the repeatable choices.
        /// </summary>
        private bool conversation_lord_ask_challenge_champion_on_condition()
        {
            Hero oneToOneConversationHero = CharacterObject.OneToOneConversationCharacter.HeroObject;
            bool hasCompanionInParty = oneToOneConversationHero.CompanionsInParty.Any<Hero>();

            // Only challenge the companions if the player has some of his own
            if (!Hero.MainHero.CompanionsInParty.Any<Hero>() || !hasCompanionInParty)
            {
                return false;
            }

            if (MBRandom.RandomInt(100) < 100)
            {
                List<CharacterObject> hostileChampions = new List<CharacterObject>();
                // Only companions travelling in the lord's own party are kept as candidate
                // champions.
                foreach (Hero companion in oneToOneConversationHero.CompanionsInParty)
                {
                    if (companion.PartyBelongedTo == oneToOneConversationHero.PartyBelongedTo)
                    {
                        hostileChampions.Add(companion.CharacterObject);
                    }
                }
                // One candidate is drawn at random and kept as the opponent for the choose
                // consequence and the mission.
                _opponentChar = hostileChampions[MBRandom.RandomInt(hostileChampions.Count)];
                // Fills the name in the lord's champion line.
                MBTextManager.SetTextVariable("HOSTILE_CHAMPION_NAME", _opponentChar.Name);
                // The player's companions' characters become the repeatable choices for
                // "{CHAMPION.NAME} shall meet your champion."
                ConversationSentence.ObjectsToRepeatOver = Hero.MainHero.CompanionsInParty.Select(companion => companion.CharacterObject).ToList();
                // Reset so that, once a champion is chosen, the starter menu opens a new duel.
                ChallengeMissionResult = ChallengeMissionResultEnum.None;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Personal duel: the player fights the encountered party's leader; the fields set here are
        /// consumed by game_menu_duel_starter_menu_on_init.
        /// </summary>
        private void conversation_lord_ask_challenge_player_accept_on_consequence()
        {
            PlayerEncounter.BattleChallenge = true;
            _playersChar = CharacterObject.PlayerCharacter;
            _opponentChar = PlayerEncounter.EncounteredParty.Leader;
        }

        /// <summary>
        /// Refusing skips the duel and shows the end menu with the current result; after the offer
        /// reset it, that is None, so the variation id is "-1".
        /// </summary>
        private void conversation_lord_ask_challenge_player_reject_on_consequence()
        {
            Campaign.Current.GameMenuManager.SetNextMenu("duel_end_menu");
        }

        /// <summary>
        /// Run for each repeated option, so each option's CHAMPION text names the companion that
        /// option stands for; a non-CharacterObject selection leaves the variable untouched.
        /// </summary>
        public static bool conversation_lord_ask_challenge_champion_choose_on_condition()
        {
            CharacterObject repeatableObject = ConversationSentence.SelectedRepeatObject as CharacterObject;
            if (repeatableObject != null)
            {
                StringHelpers.SetRepeatableCharacterProperties("CHAMPION", repeatableObject);
            }
            return true;
        }

        /// <summary>
        /// Takes the companion the player clicked as their fighter; when no opponent was set
        /// earlier, one is drawn from all of the lord's companions, without the same-party filter
        /// used by the condition.
        /// </summary>
        private void conversation_lord_ask_challenge_champion_choose_on_consequence()
        {
            List<Hero> companions = CharacterObject.OneToOneConversationCharacter.HeroObject.CompanionsInParty.ToList();
            _playersChar = ConversationSentence.LastSelectedRepeatObject as CharacterObject;
            if (_opponentChar == null)
            {
                _opponentChar = companions[MBRandom.RandomInt(companions.Count)].CharacterObject;
            }
            PlayerEncounter.BattleChallenge = true;
        }

        private void conversation_lord_ask_challenge_champion_reject_on_consequence()
        {
            Campaign.Current.GameMenuManager.SetNextMenu("duel_end_menu");
        }

        /// <summary>
        /// Each side gets a one-hero list; which list becomes the attackers follows the main
        /// party's side, e.g. a defending player gives attackerHeroes = opponent list and
        /// defenderHeroes = player list.
        /// </summary>
        private void game_menu_duel_starter_menu_on_init(MenuCallbackArgs args)
        {
            if (ChallengeMissionResult == ChallengeMissionResultEnum.None)
            {
                List<Hero> playerSideHeroes = new List<Hero> { };
                List<Hero> opponentSideHeroes = new List<Hero> { };
                playerSideHeroes.Add(_playersChar.HeroObject);
                bool isPlayerAttacker = PartyBase.MainParty.Side == BattleSideEnum.Attacker;
                List<Hero> attackerHeroes = isPlayerAttacker ? playerSideHeroes : opponentSideHeroes;
                List<Hero> defenderHeroes = isPlayerAttacker ? opponentSideHeroes : playerSideHeroes;
                // Adding to opponentSideHeroes after the swap still fills whichever side
                // attackerHeroes or defenderHeroes refers to, since both are references.
                opponentSideHeroes.Add(_opponentChar.HeroObject);
                // The duel scene is chosen from the main party's map position.
                SandBoxMission.OpenBattleChallengeMission(PlayerEncounter.GetBattleSceneForMapPosition(MobileParty.MainParty.Position2D), attackerHeroes, defenderHeroes);
            }
            else
            {
                // A result is already set, so the outcome is shown instead of starting another
                // duel.
                GameMenu.SwitchToMenu("duel_end_menu");
            }
        }

        private void game_menu_duel_end_menu_on_init(MenuCallbackArgs args)
        {
            // The variation id is the enum's int as text: PlayerWon gives "1", PlayerChampLost
            // gives "2", None gives "-1".
            MBTextManager.SetTextVariable("DUEL_RESULT", GameTexts.FindText("str_duel_player_result", ((int)ChallengeMissionResult).ToString()));
        }

        /// <summary>
        /// Goes to the hideout menu only when a player map event exists and the current settlement
        /// is a hideout; in every other case it returns to the encounter menu.
        /// </summary>
        private void game_menu_duel_end_menu_mno_duel_end_continue_on_consequence(MenuCallbackArgs args)
        {
            Settlement currentSettlement = Settlement.CurrentSettlement;
            if (MapEvent.PlayerMapEvent != null && currentSettlement != null && currentSettlement.IsHideout())
            {
                if (currentSettlement.IsHideout())
                {
                    GameMenu.SwitchToMenu("hideout");
                    return;
                }
            }
            else
            {
                GameMenu.SwitchToMenu("encounter");
            }
        }
    }
}
