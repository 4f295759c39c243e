/*
 * Builds, at each session launch, a dialogue tree for the player's under-age children. A free
 * child opens with the regular start. Its consequence fills in the child's name for the rhyme
 * lines and refills a static list with up to three of the player clan's towns, highest GetValue
 * first. A captive child gets a separate start whose only reply is a promise. The relocation
 * options read the shared list by index, so they depend on the regular start's consequence having
 * filled it for the current child. Nothing is saved.
 */
using System.Collections.Generic;
using System.Linq;
using Helpers;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.Conversation;
using TaleWorlds.CampaignSystem.Settlements;
using TaleWorlds.Core;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem.CampaignBehaviors
{
	#pragma warning disable 1591
	public class ChildManagementCampaignBehavior : CampaignBehaviorBase
	{
		/// <summary>
		/// Sets both the number of relocation options and the most towns kept in the list.
		/// </summary>
		private const int RelocatableSettlementCount = 3;

		/// <summary>
		/// Filled by the regular start's consequence and indexed by the relocation condition and
		/// consequence. It is static and not saved, and it is rebuilt whenever a regular child
		/// conversation starts.
		/// </summary>
		private static List<Settlement> _bestClanSettlementsToRelocateChild = new List<Settlement>();

		public override void RegisterEvents()
		{
			// The listener is non-serialized, so it must be registered again each session, and the
			// dialogue lines are added on every launch.
			CampaignEvents.OnSessionLaunchedEvent.AddNonSerializedListener(this, OnSessionLaunched);
		}

		public void OnSessionLaunched(CampaignGameStarter campaignGameStarter)
		{
			AddChildDialogues(campaignGameStarter);
		}

		private void AddChildDialogues(CampaignGameStarter campaignGameStarter)
		{
			// Both child starts sit on the "start" token at priority 140. Their conditions split
			// on IsPrisoner, so at most one of them matches a given child.
			campaignGameStarter.AddDialogLine("child_dialogue_regular_start", "start", "child_dialogue_regular_start", "{=mfBggr9y}Yes, {STR_SALUTATION}.", child_dialogue_regular_start_on_condition, child_dialogue_regular_start_on_consequence, 140);
			campaignGameStarter.AddDialogLine("child_dialogue_prisoner_start", "start", "child_dialogue_prisoner_start", "{=eQ0jNSN0}When will you get me out of here, {STR_SALUTATION}?", child_dialogue_prisoner_start_on_condition, null, 140);
			campaignGameStarter.AddPlayerLine("child_dialogue_rhyme_start", "child_dialogue_regular_start", "child_dialogue_rhyme_start", "{=65PA77cZ}(Rhyme) \"Rain rain go away,\"", null, null);
			campaignGameStarter.AddDialogLine("child_dialogue_rhyme_child_start", "child_dialogue_rhyme_start", "child_dialogue_rhyme_answer", "{=IvlOul28}Oh, a rhyme! I remember that one..", null, null);
			campaignGameStarter.AddDialogLine("child_dialogue_rhyme_child_answer", "child_dialogue_rhyme_answer", "child_dialogue_rhyme_player_answer", "{=bLfGgakQ} \"Come again another day.\"", null, null);
			campaignGameStarter.AddPlayerLine("child_dialogue_rhyme_player_answer", "child_dialogue_rhyme_player_answer", "child_dialogue_rhyme_answer_2", "{=CEIibFYn}\"Go away rain, go away,\"", null, null);
			campaignGameStarter.AddDialogLine("child_dialogue_rhyme_child_answer_2", "child_dialogue_rhyme_answer_2", "child_dialogue_rhyme_ended_player", "{=4iJku8oc}\"{CHILD.NAME} wants to play!\"", null, null);
			campaignGameStarter.AddPlayerLine("child_dialogue_rhyme_ended_player", "child_dialogue_rhyme_ended_player", "child_dialogue_rhyme_ended", "{=stmJi5s0}That's right!", null, null);
			campaignGameStarter.AddDialogLine("child_dialogue_rhyme_child_ended", "child_dialogue_rhyme_ended", "close_window", "{=HC6Bodg5}Yay, {STR_SALUTATION}!", null, null);
			// The loop bound is RelocatableSettlementCount, as is the Take in
			// UpdateBestClanSettlementsToRelocateChild, so there is one option per offered town.
			for (int i = 0; i < RelocatableSettlementCount; i++)
			{
				// Each lambda captures its own copy. A for-loop variable is shared across
				// iterations, so capturing i would give every option its final value, 3.
				int settlementIndex = i;
				// Option i appears only while its condition holds. With two clan towns, option 2
				// is hidden because the list has no index 2.
				campaignGameStarter.AddPlayerLine("child_dialogue_relocation_" + settlementIndex, "child_dialogue_regular_start", "child_dialogue_relocation_acknowledged", "{=N70ovtjV}You will stay in {SETTLEMENT} for a while.", () => child_relocation_on_condition(settlementIndex), delegate
				{
					child_relocation_on_consequence(settlementIndex);
				});
			}
			campaignGameStarter.AddDialogLine("child_dialogue_relocation_answer", "child_dialogue_relocation_acknowledged", "close_window", "{=PQVZPO2a}Alright, {STR_SALUTATION}!", null, null);
			campaignGameStarter.AddPlayerLine("child_dialogue_nevermind", "child_dialogue_regular_start", "close_window", "{=0mK6MIJW}Carry on, my child.", null, null);
			campaignGameStarter.AddPlayerLine("child_dialogue_prisoner_player_line", "child_dialogue_prisoner_start", "close_window", "{=xphDIy70}{STR_SALUTATION} will save you soon, I promise.", null, null);
		}

		/// <summary>
		/// True only when the conversation partner exists, is an under-age child of the main hero,
		/// and is not a prisoner.
		/// </summary>
		public static bool child_dialogue_regular_start_on_condition()
		{
			if (Hero.OneToOneConversationHero != null && is_conversation_hero_child_of_player())
			{
				return !Hero.OneToOneConversationHero.IsPrisoner;
			}
			return false;
		}

		private static void child_dialogue_regular_start_on_consequence()
		{
			StringHelpers.SetCharacterProperties("CHILD", Hero.OneToOneConversationHero.CharacterObject, null, false);
			UpdateBestClanSettlementsToRelocateChild(Hero.OneToOneConversationHero);
		}

		public static bool child_dialogue_prisoner_start_on_condition()
		{
			if (Hero.OneToOneConversationHero != null && is_conversation_hero_child_of_player())
			{
				return Hero.OneToOneConversationHero.IsPrisoner;
			}
			return false;
		}

		/// <summary>
		/// Callers must check OneToOneConversationHero for null first, since it is read without a
		/// check. A hero whose age equals HeroComesOfAge is already too old. Otherwise the main
		/// hero must be the mother or the father.
		/// </summary>
		public static bool is_conversation_hero_child_of_player()
		{
			if (Hero.OneToOneConversationHero.Age < Campaign.Current.Models.AgeModel.HeroComesOfAge)
			{
				if (Hero.OneToOneConversationHero.Mother != Hero.MainHero)
				{
					return Hero.OneToOneConversationHero.Father == Hero.MainHero;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Keeps only the player clan's towns, sorted by GetValue descending and cut to three. With
		/// fewer towns the list is shorter, and it is empty with none. The child's current town can
		/// be included; the condition hides it.
		/// </summary>
		private static void UpdateBestClanSettlementsToRelocateChild(Hero child)
		{
			_bestClanSettlementsToRelocateChild.Clear();
			_bestClanSettlementsToRelocateChild.AddRange((from t in Clan.PlayerClan.Settlements.Where((Settlement t) => t.IsTown)
				orderby t.GetValue() descending
				select t).Take(RelocatableSettlementCount));
		}

		/// <summary>
		/// Returns false when the index is past the list's end or names the town the child is
		/// already in. Otherwise it sets SETTLEMENT for the option text.
		/// </summary>
		public static bool child_relocation_on_condition(int settlementIndex)
		{
			bool result = false;
			if (_bestClanSettlementsToRelocateChild.Count > settlementIndex)
			{
				Settlement settlement = _bestClanSettlementsToRelocateChild[settlementIndex];
				if (settlement != null && settlement != Hero.OneToOneConversationHero.CurrentSettlement)
				{
					result = true;
					MBTextManager.SetTextVariable("SETTLEMENT", settlement.Name);
				}
			}
			return result;
		}

		/// <summary>
		/// Takes the child out of its current settlement and off any party roster before placing it
		/// in the chosen town. The index is valid only because the option's condition passed.
		/// </summary>
		public static void child_relocation_on_consequence(int settlementIndex)
		{
			if (Hero.OneToOneConversationHero.CurrentSettlement != null)
			{
				LeaveSettlementAction.ApplyForCharacterOnly(Hero.OneToOneConversationHero);
			}
			if (Hero.OneToOneConversationHero.PartyBelongedTo != null)
			{
				Hero.OneToOneConversationHero.PartyBelongedTo.MemberRoster.RemoveTroop(Hero.OneToOneConversationHero.CharacterObject);
			}
			EnterSettlementAction.ApplyForCharacterOnly(Hero.OneToOneConversationHero, _bestClanSettlementsToRelocateChild[settlementIndex]);
		}

		/// <summary>
		/// Nothing is stored; the town list is rebuilt on each regular conversation.
		/// </summary>
		public override void SyncData(IDataStore dataStore)
		{
		}
	}
	#pragma warning restore 1591
}
