/*
 * Static callbacks for campaign dialogue lines. Methods ending in on_condition decide whether a
 * line is offered, often filling text variables first, and methods ending in on_consequence apply
 * the line's effects. They read shared state from the current conversation context,
 * PlayerEncounter, the one-to-one conversation hero, character or agent, and static
 * ConversationHelper fields. ConversationHelper carries values between steps: DemandAmount is set
 * by the pardon demand conditions, then compared with the player's gold and paid as tribute.
 * SelectedOption and AskedSettlement are set when the player picks a target kind and then a
 * settlement, and are read when the lord is ordered to move.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Helpers;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.CharacterDevelopment;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using TaleWorlds.CampaignSystem.Encounters;
using TaleWorlds.CampaignSystem.GameComponents;
using TaleWorlds.CampaignSystem.GameState;
using TaleWorlds.CampaignSystem.Inventory;
using TaleWorlds.CampaignSystem.MapEvents;
using TaleWorlds.CampaignSystem.Party;
using TaleWorlds.CampaignSystem.Roster;
using TaleWorlds.CampaignSystem.Settlements;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem.Conversation
{
    public static class ConversationsCallbacks
    {
        /// <summary>
        /// Offered only in a party encounter with a mobile bandit party while the player's side is
        /// the defender. When it passes, it picks variant 0 or 1 of the bandit encounter text and
        /// stores it in BANDIT_ENCOUNTER before the line is shown.
        /// </summary>
        public static bool conversation_bandit_encounter_talk_1_on_condition()
        {
            if (Campaign.Current.CurrentConversationContext != ConversationContext.PartyEncounter || !PlayerEncounter.EncounteredParty.IsMobile || !PlayerEncounter.EncounteredParty.MobileParty.IsBandit || PartyBase.MainParty.Side != BattleSideEnum.Defender)
            {
                return false;
            }
            int variant = MBRandom.RandomInt(2);
            MBTextManager.SetTextVariable("BANDIT_ENCOUNTER", GameTexts.FindText("str_bandit_encounter", variant.ToString()), false);
            return true;
        }

        public static void conversation_bandit_barter_release_player_on_consequence()
        {
            // Flags the player encounter to be left, so the player parts from the bandits after
            // the barter.
            PlayerEncounter.LeaveEncounter = true;
        }
        
        /// <summary>
        /// Same bandit-party checks as the hostile condition below, but for when the player's side
        /// is the attacker.
        /// </summary>
        public static bool conversation_bandit_encounter_talk_on_condition()
        {
            return Campaign.Current.CurrentConversationContext == ConversationContext.PartyEncounter && PartyBase.MainParty.Side == BattleSideEnum.Attacker && PlayerEncounter.EncounteredParty.IsMobile && PlayerEncounter.EncounteredParty.MobileParty.IsBandit;
        }

        /// <summary>
        /// Defender side only. RandomInt(2) &lt; 1 holds only when the roll is 0, so the line
        /// passes on about half of its checks, and two evaluations can disagree.
        /// </summary>
        public static bool conversation_bandit_encounter_talk_hostile_on_condition()
        {
            return Campaign.Current.CurrentConversationContext == ConversationContext.PartyEncounter && PartyBase.MainParty.Side == BattleSideEnum.Defender && PlayerEncounter.EncounteredParty.IsMobile && PlayerEncounter.EncounteredParty.MobileParty.IsBandit && MBRandom.RandomInt(2) < 1;
        }
        
        /// <summary>
        /// Uses the same test as conversation_bandit_encounter_talk_on_condition, so this response
        /// and the next one are offered together.
        /// </summary>
        public static bool conversation_bandit_encounter_talk_response_1_on_condition()
        {
            return Campaign.Current.CurrentConversationContext == ConversationContext.PartyEncounter && PartyBase.MainParty.Side == BattleSideEnum.Attacker && PlayerEncounter.EncounteredParty.IsMobile && PlayerEncounter.EncounteredParty.MobileParty.IsBandit;
        }

        public static bool conversation_bandit_encounter_talk_response_2_on_condition()
        {
            return Campaign.Current.CurrentConversationContext == ConversationContext.PartyEncounter && PartyBase.MainParty.Side == BattleSideEnum.Attacker && PlayerEncounter.EncounteredParty.IsMobile && PlayerEncounter.EncounteredParty.MobileParty.IsBandit;
        }

        public static void conversation_bandit_encounter_talk_response_2_on_consequence()
        {
        }

        /// <summary>
        /// Merges the bandits into the player's party. It finds the non-main party in the player's
        /// map event and copies each of its roster elements into the main party with the same
        /// count. If the state under the active one is a map state with a menu, it pops one state.
        /// It then destroys the bandit party and leaves the encounter.
        /// </summary>
        public static void conversation_bandit_encounter_talk_join_yes_on_consequence()
        {
            PartyBase banditParty = null;
            // If several parties other than the main one are involved, the last one in the list is
            // taken.
            foreach (PartyBase involvedParty in MapEvent.PlayerMapEvent.InvolvedParties)
            {
                if (involvedParty != PartyBase.MainParty)
                {
                    banditParty = involvedParty;
                }
            }
            for (int i = 0; i < banditParty.MemberRoster.Count; i++)
            {
                // The troops are copied before the party is destroyed below, so they carry over.
                // The count comes from GetElementNumber(i), not from the copied element.
                MobileParty.MainParty.AddElementToMemberRoster(banditParty.MemberRoster.GetElementCopyAtIndex(i).Character, banditParty.MemberRoster.GetElementNumber(i), false);
            }
            // Pops only when the predecessor is a MapState that has a MenuContext; otherwise the
            // state stack is left as it is.
            MapState mapState = Game.Current.GameStateManager.ActiveState.Predecessor as MapState;
            if (mapState != null && mapState.MenuContext != null)
            {
                Game.Current.GameStateManager.PopState(0);
            }
            DestroyPartyAction.Apply(null, banditParty.MobileParty);
            PlayerEncounter.LeaveEncounter = true;
        }

        public static void conversation_bandit_encounter_talk_join_refused_2_on_consequence()
        {
            PlayerEncounter.LeaveEncounter = true;
        }

        public static bool conversation_bandit_encounter_talk_hostile_demand_money_on_condition()
        {
            return Campaign.Current.CurrentConversationContext == ConversationContext.PartyEncounter && PartyBase.MainParty.Side == BattleSideEnum.Defender && PlayerEncounter.EncounteredParty.IsMobile && PlayerEncounter.EncounteredParty.MobileParty.IsBandit;
        }

        public static bool conversation_quest_feedback_quest1_on_condition()
        {
            return false;
        }

        /// <summary>
        /// True only when the conversation character appears in the main party's member roster and
        /// is a hero. Characters are compared by reference.
        /// </summary>
        public static bool conversation_companion_leave_begin_on_condition()
        {
            for (int i = 0; i < MobileParty.MainParty.MemberRoster.Count; i++)
            {
                TroopRosterElement elementCopyAtIndex = MobileParty.MainParty.MemberRoster.GetElementCopyAtIndex(i);
                if (elementCopyAtIndex.Character == CharacterObject.OneToOneConversationCharacter && elementCopyAtIndex.Character.IsHero)
                {
                    return true;
                }
            }
            return false;
        }

        public static void conversation_companion_equipment_on_consequence()
        {
            // Opens the inventory screen for the main party, passing the conversation character as
            // the character to show.
            InventoryManager.OpenScreenAsInventoryOf(MobileParty.MainParty, CharacterObject.OneToOneConversationCharacter);
        }

        /// <summary>
        /// Removes the conversation character from the main party, fills the COMPANION text
        /// properties and shows a quick notice. It stops at the first match and does nothing if the
        /// character is not in the roster.
        /// </summary>
        public static void conversation_companion_leave_end_on_consequence()
        {
            for (int i = 0; i < MobileParty.MainParty.MemberRoster.Count; i++)
            {
                TroopRosterElement elementCopyAtIndex = MobileParty.MainParty.MemberRoster.GetElementCopyAtIndex(i);
                if (elementCopyAtIndex.Character == CharacterObject.OneToOneConversationCharacter)
                {
                    // Adding minus the element's count empties that roster entry; for example, a
                    // count of 1 is offset by -1.
                    MobileParty.MainParty.MemberRoster.AddToCounts(elementCopyAtIndex.Character, -elementCopyAtIndex.Number, false, 0, 0, true, -1);
                    StringHelpers.SetCharacterProperties("COMPANION", elementCopyAtIndex.Character, null, false);
                    InformationManager.AddQuickInformation(GameTexts.FindText("str_companion_left_main_party", null), 0, elementCopyAtIndex.Character, "");
                    return;
                }
            }
        }

        public static void conversation_companion_show_skills_on_consequence()
        {
        }

        public static bool conversation_talk_common_to_arena_master_on_condition()
        {
            // Looks up the character object with id "tournament_master" and compares it by
            // reference with the conversation character.
            return Game.Current.ObjectManager.GetObject<CharacterObject>("tournament_master") == CharacterObject.OneToOneConversationCharacter;
        }

        /// <summary>
        /// Takes the lord's map faction, or the conversation party's faction when the lord has
        /// none. The line is offered unless that faction is at war with the player's faction.
        /// </summary>
        public static bool conversation_talk_common_to_main_on_condition()
        {
            IFaction faction = Hero.OneToOneConversationHero.MapFaction;
            if (faction == null && MobileParty.ConversationParty != null)
            {
                faction = MobileParty.ConversationParty.MapFaction;
            }
            return !FactionManager.IsAtWarAgainstFaction(faction, Hero.MainHero.MapFaction);
        }

        /// <summary>
        /// Same faction fallback and war test as conversation_talk_common_to_main_on_condition.
        /// </summary>
        public static bool conversation_talk_common_return_to_main_on_condition()
        {
            IFaction faction = Hero.OneToOneConversationHero.MapFaction;
            if (faction == null && MobileParty.ConversationParty != null)
            {
                faction = MobileParty.ConversationParty.MapFaction;
            }
            return !FactionManager.IsAtWarAgainstFaction(faction, Hero.MainHero.MapFaction);
        }

        public static void conversation_talk_hostile_surrender_on_consequence()
        {
            // Sets only the surrender flag; unlike conversation_2709_on_consequence, it does not
            // finish the encounter here.
            PlayerEncounter.PlayerSurrender = true;
        }

        public static bool conversation_member_chat_auto_continue_on_condition()
        {
            return false;
        }

        public static bool conversation_event_triggered_auto_continue_on_condition()
        {
            return false;
        }

        public static void conversation_lord_attack_verify_cancel_on_consequence()
        {
            PlayerEncounter.LeaveEncounter = true;
        }

        public static bool conversation_mercenary_recruit_accept_some_on_condition()
        {
            return false;
        }

        public static void conversation_mercenary_recruit_accept_some_on_consequence()
        {
        }

        public static bool conversation_mercenary_recruit_reject_gold_on_condition()
        {
            return false;
        }

        public static bool conversation_mercenary_recruit_reject_partysize_on_condition()
        {
            return false;
        }
        
        /// <summary>
        /// Asks the current campaign mission whether the conversation agent can follow the player.
        /// The consequence below adds the agent as a follower, and the unfollow pair reverses it.
        /// </summary>
        public static bool conversation_mercenary_follow_player_on_condition()
        {
            IAgent oneToOneConversationAgent = Campaign.Current.ConversationManager.OneToOneConversationAgent;
            return CampaignMission.Current.CheckIfAgentCanFollow(oneToOneConversationAgent);
        }

        public static void conversation_mercenary_follow_player_on_consequence()
        {
            IAgent oneToOneConversationAgent = Campaign.Current.ConversationManager.OneToOneConversationAgent;
            CampaignMission.Current.AddAgentFollowing(oneToOneConversationAgent);
        }

        public static bool conversation_mercenary_unfollow_player_on_condition()
        {
            IAgent oneToOneConversationAgent = Campaign.Current.ConversationManager.OneToOneConversationAgent;
            return CampaignMission.Current.CheckIfAgentCanUnFollow(oneToOneConversationAgent);
        }

        public static void conversation_mercenary_unfollow_player_on_consequence()
        {
            IAgent oneToOneConversationAgent = Campaign.Current.ConversationManager.OneToOneConversationAgent;
            CampaignMission.Current.RemoveAgentFollowing(oneToOneConversationAgent);
        }

        /// <summary>
        /// Requires two wars: the lord's faction against the player's, and the current settlement's
        /// faction against the main party's. The settlement null check runs before its faction is
        /// read, so outside a settlement this is false.
        /// </summary>
        public static bool conversation_lord_enemy_talk_start_on_condition()
        {
            return FactionManager.IsAtWarAgainstFaction(Hero.OneToOneConversationHero.MapFaction, Hero.MainHero.MapFaction) && Settlement.CurrentSettlement != null && FactionManager.IsAtWarAgainstFaction(Settlement.CurrentSettlement.MapFaction, MobileParty.MainParty.MapFaction);
        }

        public static bool conversation_lord_enemy_talk_peace_offer_on_condition()
        {
            return true;
        }

        public static bool conversation_lord_enemy_talk_peace_accept_on_condition()
        {
            // Fixed threshold of 500 gold, independent of ConversationHelper.DemandAmount.
            return (Hero.MainHero.Gold >= 500);
        }

        public static void conversation_lord_enemy_talk_peace_rejected_on_consequence()
        {
        }

        public static bool lord_conversation_cheat_on_condition()
        {
            // Offered only while the game's cheat mode is on.
            return Game.Current.CheatMode;
        }

        public static void conversation_player_is_accepted_as_a_vassal_on_consequence()
        {
        }

        /// <summary>
        /// Always offered. It fixes the demand at 500 and stores it in
        /// ConversationHelper.DemandAmount for the gold check and the tribute payment. It also
        /// fills PLAYER, FACTION_NAME (the lord's faction) and DEMAND_AMOUNT.
        /// </summary>
        public static bool conversation_lord_ask_pardon_answer_demand_on_condition()
        {
            ConversationHelper.DemandAmount = 500;
            StringHelpers.SetCharacterProperties("PLAYER", Hero.MainHero.CharacterObject, null, false);
            MBTextManager.SetTextVariable("FACTION_NAME", Hero.OneToOneConversationHero.MapFaction.Name, false);
            MBTextManager.SetTextVariable("DEMAND_AMOUNT", ConversationHelper.DemandAmount.ToString(), false);
            return true;
        }

        public static bool barter_offer_accept_because_of_friendship_on_condition()
        {
            return false;
        }

        /// <summary>
        /// Offered when the lord is not his faction's leader; this is the exact complement of the
        /// demand_2 condition below.
        /// </summary>
        public static bool conversation_lord_ask_pardon_answer_i_am_in_no_position_on_condition()
        {
            return Hero.OneToOneConversationHero.MapFaction.Leader != Hero.OneToOneConversationHero;
        }

        /// <summary>
        /// Only the faction leader makes this demand. It sets DemandAmount to 500 and shows it as
        /// DEMAND_AMOUNT.
        /// </summary>
        public static bool conversation_lord_ask_pardon_answer_demand_2_on_condition()
        {
            if (Hero.OneToOneConversationHero.MapFaction.Leader == Hero.OneToOneConversationHero)
            {
                ConversationHelper.DemandAmount = 500;
                MBTextManager.SetTextVariable("DEMAND_AMOUNT", ConversationHelper.DemandAmount.ToString(), false);
                return true;
            }
            return false;
        }

        public static void conversation_lord_ask_pardon_answer_demand_on_consequence()
        {
        }

        public static void conversation_lord_ask_recruit_answer_demand_on_consequence()
        {
        }

        public static bool conversation_i_have_money_for_peace_offer_on_condition()
        {
            // Compares the player's gold with DemandAmount, so its result depends on a demand
            // condition having set that amount earlier in the conversation.
            return Hero.MainHero.Gold >= ConversationHelper.DemandAmount;
        }

        /// <summary>
        /// Leader-only branch of the tribute acceptance; the next condition covers every
        /// non-leader.
        /// </summary>
        public static bool conversation_lord_ask_pardon_tribue_accept_faction_owner_on_condition()
        {
            return Hero.OneToOneConversationHero.MapFaction.Leader == Hero.OneToOneConversationHero;
        }

        public static bool conversation_lord_ask_pardon_tribue_accept_on_condition()
        {
            return Hero.OneToOneConversationHero.MapFaction.Leader != Hero.OneToOneConversationHero;
        }

        /// <summary>
        /// Pays DemandAmount to a null recipient, then pardons the player with the lord's faction.
        /// The direct cast requires that faction to be a Kingdom; any other type throws
        /// InvalidCastException.
        /// </summary>
        public static void conversation_lord_ask_pardon_tribue_accept_on_consequence()
        {
            GiveGoldAction.ApplyBetweenCharacters(Hero.MainHero, null, ConversationHelper.DemandAmount, false);
            MakePeaceAction.ApplyPardonPlayer((Kingdom)Hero.OneToOneConversationHero.MapFaction);
        }

        public static void lord_talk_ask_location_on_consequence()
        {
            // Makes the next sentence repeat over every living noble of the lord's faction,
            // excluding the lord and the player. The list is built here, so later changes to
            // heroes are not reflected.
            ConversationSentence.SetObjectsToRepeatOver(Hero.FindAll((Hero lord) => lord.IsNoble && lord.IsAlive && lord.MapFaction == Hero.OneToOneConversationHero.MapFaction && lord != Hero.OneToOneConversationHero && lord != Hero.MainHero).ToList<Hero>(), 5);
        }

        /// <summary>
        /// One-shot check: it consumes ConversationHelper.WillStartTalkWithOwnMan by clearing it,
        /// so each time the flag is set the line passes only once.
        /// </summary>
        public static bool conversation_member_chat_on_condition()
        {
            if (ConversationHelper.WillStartTalkWithOwnMan)
            {
                ConversationHelper.WillStartTalkWithOwnMan = false;
                return true;
            }
            return false;
        }

        public static void conversation_member_chat_tell_me_about_yourself_on_consequence()
        {
        }


        public static void conversation_member_chat_leave_on_consequence()
        {
        }

        public static bool conversation_do_regular_member_view_char_on_condition()
        {
            return true;
        }

        public static void conversation_encounter_talk_1_on_consequence()
        {
            // Keeps the encounter open; the talk_2 consequence below sets the opposite.
            PlayerEncounter.LeaveEncounter = false;
        }

        public static void conversation_encounter_talk_2_on_consequence()
        {
            PlayerEncounter.LeaveEncounter = true;
        }

        public static void conversation_lord_message_delivered_enemy_on_consequence()
        {
        }

        public static bool conversation_encounter_talk_on_condition()
        {
            // Offered outside settlements when talking to a hero whose relation with the player is
            // below 0 while the player's side is the defender. A non-hero character fails the
            // HeroObject null check before any relation is read.
            return MobileParty.MainParty.CurrentSettlement == null && CharacterObject.OneToOneConversationCharacter.HeroObject != null && CharacterObject.OneToOneConversationCharacter.HeroObject.GetRelationWithPlayer() < 0f && PartyBase.MainParty.Side == BattleSideEnum.Defender;
        }

        /// <summary>
        /// Fallback line: it sets a greeting text and raises a failed assertion, because the player
        /// is not expected to reach it, yet it still returns true so the conversation can go on.
        /// </summary>
        public static bool conversation_default_conversation_stub_on_condition()
        {
            MBTextManager.SetTextVariable("CONVERSATION_STUB", "{=90YOVmcG}Good day to you.", false);
            Debug.FailedAssert("This conversation option is the default one. The player shouldn't see this.", "C:\\Develop\\mb3\\Source\\Bannerlord\\TaleWorlds.CampaignSystem\\Conversation\\conversations.xml.cs", "conversation_default_conversation_stub_on_condition", 426);
            return true;
        }

        public static void conversation_2709_on_consequence()
        {
            // Marks the surrender, then finishes the encounter immediately in the same step.
            PlayerEncounter.PlayerSurrender = true;
            PlayerEncounter.Finish(true);
        }

        public static bool conversation_spc_start_barter_on_condition()
        {
            return false;
        }

        public static void conversation_spc_start_barter_on_consequence()
        {
        }

        public static bool conversation_talk_common_to_lord_liberate_on_condition()
        {
            // Passes only in the freed-hero context, where it loads the str_surrender_offer text
            // into SURRENDER_OFFER.
            if (Campaign.Current.CurrentConversationContext == ConversationContext.FreedHero)
            {
                DialogHelper.SetDialogString("SURRENDER_OFFER", "str_surrender_offer");
                return true;
            }
            return false;
        }

        public static bool conversation_player_is_asking_to_recruit_on_condition()
        {
            // Offered when talking to a hero of a kingdom faction other than the player's. KING is
            // filled from that kingdom's leader, and FACTION_NAME from the player's own faction,
            // unlike the pardon demand, which uses the lord's faction.
            if (Hero.OneToOneConversationHero != null && Hero.OneToOneConversationHero.MapFaction.IsKingdomFaction && Hero.OneToOneConversationHero.MapFaction != Hero.MainHero.MapFaction)
            {
                StringHelpers.SetCharacterProperties("KING", Hero.OneToOneConversationHero.MapFaction.Leader.CharacterObject, null, false);
                MBTextManager.SetTextVariable("FACTION_NAME", Hero.MainHero.MapFaction.Name, false);
                return true;
            }
            return false;
        }

        public static void conversation_party_encounter_offer_dont_fight_decision_accept_b_on_consequence()
        {
            PlayerEncounter.LeaveEncounter = true;
        }

        public static void party_encounter_offer_dont_fight_decision_accept_on_consequence()
        {
            // Marks the encountered party not to attack the main party and pops one game state.
            // Unlike the _b variant above, it does not set LeaveEncounter.
            PlayerEncounter.EncounteredParty.MobileParty.SetDoNotAttackMainParty(5);
            Game.Current.GameStateManager.PopState(0);
        }

        /// <summary>
        /// Returns living heroes with a party who can report the given hero's whereabouts, and
        /// calls HeroHelper.SetLastSeenLocation on each reporter. A spouse, a parent, or a hero
        /// listing the target among its children always reports. Other heroes report only after a
        /// random roll based on distance and faction. Heroes without a party are never considered.
        /// </summary>
        public static List<Hero> GetLastKnownLocations(Hero hero)
        {
            List<Hero> knowingHeroes = new List<Hero>();
            foreach (Hero otherHero in Hero.AllAliveHeroes)
            {
                if (otherHero.PartyBelongedTo != null)
                {
                    if (otherHero.Spouse == hero || otherHero.Father == hero || otherHero.Mother == hero || (otherHero.Children != null && otherHero.Children.Contains(hero)))
                    {
                        HeroHelper.SetLastSeenLocation(otherHero, true);
                        knowingHeroes.Add(otherHero);
                    }
                    else
                    {
                        // weight is 0 for an unrelated faction and 2 for the same or an allied
                        // faction.
                        float weight = 0f;
                        if (otherHero.MapFaction == hero.MapFaction || FactionManager.IsAlliedWithFaction(otherHero.MapFaction, hero.MapFaction))
                        {
                            weight = 2f;
                        }
                        // Uses the target's party position if it has one, and otherwise its
                        // settlement. If the target has neither, this hero is not reported.
                        if (hero.PartyBelongedTo == null && hero.CurrentSettlement == null)
                        {
                            continue;
                        }
                        Vec2 targetPosition = (hero.PartyBelongedTo != null) ? hero.PartyBelongedTo.Position2D : hero.CurrentSettlement.Position2D;
                        // Distance from the reporter's party to the target position. A reporter
                        // within 1 unit of the target is skipped entirely.
                        float distance = otherHero.PartyBelongedTo.Position2D.Distance(targetPosition);
                        if (distance > 1f)
                        {
                            // Within 36 units, distanceFactor is 0, so 1 / distanceFactor is
                            // infinity. A same-faction or allied hero then always passes, and a
                            // hero with a weight of 0 never passes (the product is NaN). At a
                            // distance of 76, distanceFactor = 10, so an allied hero has a 0.2
                            // chance.
                            float distanceFactor = (distance <= 36f) ? 0f : ((distance - 36f) / 4f);
                            float chance = 1f / distanceFactor * weight;
                            // A chance of 1 or more always passes. For example, at distance 40
                            // distanceFactor is 1 and the chance is 2; at distance 56
                            // distanceFactor is 5, so an allied hero has a 0.4 chance.
                            if (MBRandom.RandomFloat < chance)
                            {
                                HeroHelper.SetLastSeenLocation(otherHero, true);
                                knowingHeroes.Add(otherHero);
                            }
                        }
                    }
                }
            }
            return knowingHeroes;
        }

        public static bool conversation_special_character_provoke_on_condition()
        {
            // Offered only while inside a settlement.
            return Settlement.CurrentSettlement != null;
        }

        public static bool lord_is_in_same_faction_on_condition()
        {
            // Faction objects are compared by reference.
            return Hero.MainHero.MapFaction == Hero.OneToOneConversationHero.MapFaction;
        }

        /// <summary>
        /// Records option 0 (besiege), which the convince consequence reads. It then repeats over
        /// every fortification whose faction is at war with the lord's faction.
        /// </summary>
        public static void lord_tell_objective_player_answer_besiege_options_on_consequence()
        {
            ConversationHelper.SelectedOption = 0;
            ConversationSentence.SetObjectsToRepeatOver(Settlement.FindAll((Settlement settlement) => settlement.IsFortification && FactionManager.IsAtWarAgainstFaction(settlement.MapFaction, Hero.OneToOneConversationHero.MapFaction)).ToList<Settlement>(), 5);
        }

        /// <summary>
        /// Records option 1 (raid) and repeats over every village at war with the lord's faction.
        /// </summary>
        public static void lord_tell_objective_player_answer_raid_options_on_consequence()
        {
            ConversationHelper.SelectedOption = 1;
            ConversationSentence.SetObjectsToRepeatOver(Settlement.FindAll((Settlement settlement) => settlement.IsVillage && FactionManager.IsAtWarAgainstFaction(settlement.MapFaction, Hero.OneToOneConversationHero.MapFaction)).ToList<Settlement>(), 5);
        }

        /// <summary>
        /// Records option 2 (defend) and repeats over three kinds of settlement: the lord's own
        /// fortifications under siege, any fortification whose party is in a map event, and any
        /// village under a raid. The last two kinds are not filtered by faction.
        /// </summary>
        public static void lord_tell_objective_player_answer_defend_options_on_consequence()
        {
            ConversationHelper.SelectedOption = 2;
            ConversationSentence.SetObjectsToRepeatOver(Settlement.FindAll((Settlement settlement) => (settlement.MapFaction == Hero.OneToOneConversationHero.MapFaction && settlement.IsFortification && settlement.SiegeEvent != null) || (settlement.IsFortification && settlement.Party.MapEvent != null) || (settlement.IsVillage && settlement.Party.MapEvent != null && settlement.Party.MapEvent.IsRaid)).ToList<Settlement>(), 5);
        }

        /// <summary>
        /// Applies the same settlement test as the defend list builder, but only when the player
        /// shares the lord's faction. It returns on the first match, so whenever it passes, that
        /// list is not empty.
        /// </summary>
        public static bool lord_tell_objective_player_answer_defend_options_on_condition()
        {
            if (Hero.MainHero.MapFaction == Hero.OneToOneConversationHero.MapFaction)
            {
                foreach (Settlement settlement in Settlement.All)
                {
                    if ((settlement.MapFaction == Hero.OneToOneConversationHero.MapFaction && settlement.IsFortification && settlement.SiegeEvent != null) || (settlement.IsFortification && settlement.Party.MapEvent != null) || (settlement.IsVillage && settlement.Party.MapEvent != null && settlement.Party.MapEvent.IsRaid))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool lord_tell_objective_player_answer_options_on_condition()
        {
            // Called for each repeated item; the current settlement's name is shown as
            // POSSIBLE_TARGET.
            Settlement settlement = ConversationSentence.CurrentProcessedRepeatObject as Settlement;
            MBTextManager.SetTextVariable("POSSIBLE_TARGET", settlement.Name, false);
            return true;
        }

        public static void lord_tell_objective_player_answer_options_on_consequence()
        {
            // Stores the chosen settlement for the convince consequence below.
            ConversationHelper.AskedSettlement = (ConversationSentence.SelectedRepeatObject as Settlement);
        }

        public static bool lord_tell_objective_player_answer_options_reason_on_condition()
        {
            return true;
        }

        public static bool lord_tell_objective_player_try_to_convince_on_condition()
        {
            return false;
        }

        public static bool lord_tell_objective_player_try_to_convince_lord_answer_on_condition()
        {
            return true;
        }

        /// <summary>
        /// Orders the lord's party, or its army's leader party when the lord is in an army, to act
        /// on AskedSettlement. SelectedOption 2 defends, 0 besieges, and any other value, including
        /// 1, raids.
        /// </summary>
        public static void lord_tell_objective_player_try_to_convince_lord_answer_on_consequence()
        {
            Settlement askedSettlement = ConversationHelper.AskedSettlement;
            MobileParty mobileParty = Hero.OneToOneConversationHero.PartyBelongedTo;
            if (Hero.OneToOneConversationHero.PartyBelongedTo.Army != null)
            {
                mobileParty = Hero.OneToOneConversationHero.PartyBelongedTo.Army.LeaderParty;
            }
            mobileParty.SetInititave(0f, 0f, 48f);
            if (ConversationHelper.SelectedOption == 2)
            {
                mobileParty.SetMoveDefendSettlement(askedSettlement);
                return;
            }
            if (ConversationHelper.SelectedOption == 0)
            {
                mobileParty.SetMoveBesiegeSettlement(askedSettlement);
                return;
            }
            mobileParty.SetMoveRaidSettlement(askedSettlement);
        }
    }
}
