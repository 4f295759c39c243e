/*
 * Builds a fixed tree of statistics categories under a "Campaign" root and registers every node's
 * title with StatisticsDataLogger, keeping action-bearing nodes in a lookup keyed by LogAction.
 * While capturing is on, the AddLog overloads record a count or amount against the title for their
 * action, sometimes with a formatted text line. Each overload accepts only its own set of actions
 * and silently ignores the rest. StartCapturing must be called before anything is recorded, Tick
 * writes a periodic save, and StopCapturing saves once more and then clears the logs. The two
 * barter overloads also write a CSV dump to a BarterDebug folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem
{
	public static class StatisticsDataLogHelper
	{
		/// <summary>
		/// Every parent node is registered before any child that names it, starting with the root,
		/// which has a null parent. All 48 LogAction values other than None get exactly one leaf
		/// node here, so the `_categoryNodes[action]` lookups in AddLog succeed for every accepted
		/// action.
		/// </summary>
		static StatisticsDataLogHelper()
		{
			// The root uses LogAction.None, so it is never put in `_categoryNodes`. Its Title is
			// what Save, StopCapturing and CampaignInitialized pass to StatisticsDataLogger.
			StatisticsDataLogHelper._root = new StatisticsDataLogHelper.CategoryNode("Campaign", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(StatisticsDataLogHelper._root, null);
			// Grouping nodes such as "battle", "character" and "siege" carry None. They exist only
			// as identifiers that give the tree its shape, and AddLog or ChangeFilter can't reach
			// them.
			StatisticsDataLogHelper.CategoryNode battle = new StatisticsDataLogHelper.CategoryNode("battle", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(battle, StatisticsDataLogHelper._root);
			StatisticsDataLogHelper.CategoryNode character = new StatisticsDataLogHelper.CategoryNode("character", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(character, battle);
			// A leaf with a real LogAction also goes into `_categoryNodes` through
			// `Dictionary.Add`, which throws on a duplicate key. Because this runs in the static
			// constructor, registering the same action twice would make the type fail to
			// initialize.
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("EndCaptivityAction", StatisticsDataLogHelper.LogAction.EndCaptivityAction), character);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("GivePrisonerAction", StatisticsDataLogHelper.LogAction.GivePrisonerAction), character);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("SellPrisonersAction", StatisticsDataLogHelper.LogAction.SellPrisonersAction), character);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("TakePrisonerAction", StatisticsDataLogHelper.LogAction.TakePrisonerAction), character);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("KillCharacterAction", StatisticsDataLogHelper.LogAction.KillCharacterAction), character);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("ScatterCompanionAction", StatisticsDataLogHelper.LogAction.ScatterCompanionAction), character);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("MakeHeroFugitiveAction", StatisticsDataLogHelper.LogAction.MakeHeroFugitiveAction), character);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("ChangeCrimeRatingAction", StatisticsDataLogHelper.LogAction.ChangeCrimeRatingAction), character);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("PayForCrimeAction", StatisticsDataLogHelper.LogAction.PayForCrimeAction), character);
			StatisticsDataLogHelper.CategoryNode siege = new StatisticsDataLogHelper.CategoryNode("siege", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(siege, battle);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("LiftSiege", StatisticsDataLogHelper.LogAction.LiftSiege), siege);
			StatisticsDataLogHelper.CategoryNode party = new StatisticsDataLogHelper.CategoryNode("party", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(party, battle);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("DestroyPartyAction", StatisticsDataLogHelper.LogAction.DestroyPartyAction), party);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("MergePartiesAction", StatisticsDataLogHelper.LogAction.MergePartiesAction), party);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("StartBattleAction", StatisticsDataLogHelper.LogAction.StartBattleAction), party);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("GainMoraleBonusAction", StatisticsDataLogHelper.LogAction.GainMoraleBonusAction), party);
			StatisticsDataLogHelper.CategoryNode diplomacy = new StatisticsDataLogHelper.CategoryNode("diplomacy", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(diplomacy, StatisticsDataLogHelper._root);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("ChangeKingdomAction", StatisticsDataLogHelper.LogAction.ChangeKingdomAction), diplomacy);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("DeclareWarAction", StatisticsDataLogHelper.LogAction.DeclareWarAction), diplomacy);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("MakePeaceAction", StatisticsDataLogHelper.LogAction.MakePeaceAction), diplomacy);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("ClaimSettlementAction", StatisticsDataLogHelper.LogAction.ClaimSettlementAction), diplomacy);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("BarterStarted", StatisticsDataLogHelper.LogAction.BarterStarted), diplomacy);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("AIBarterCompleted", StatisticsDataLogHelper.LogAction.AIBarterCompleted), diplomacy);
			StatisticsDataLogHelper.CategoryNode settlement = new StatisticsDataLogHelper.CategoryNode("settlement", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(settlement, StatisticsDataLogHelper._root);
			StatisticsDataLogHelper.CategoryNode commonArea = new StatisticsDataLogHelper.CategoryNode("common area", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(commonArea, settlement);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("ChangeOwnerOfCommonAreaAction", StatisticsDataLogHelper.LogAction.ChangeOwnerOfCommonAreaAction), commonArea);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("AlleyFightAction", StatisticsDataLogHelper.LogAction.AlleyFightAction), commonArea);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("ChangeVillageStateAction", StatisticsDataLogHelper.LogAction.ChangeVillageStateAction), settlement);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("EnterSettlementAction", StatisticsDataLogHelper.LogAction.EnterSettlementAction), settlement);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("LeaveSettlementAction\t", StatisticsDataLogHelper.LogAction.LeaveSettlementAction), settlement);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("LeaveTroopsToSettlementAction", StatisticsDataLogHelper.LogAction.LeaveTroopsToSettlementAction), settlement);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("IncreaseSettlementHealthAction", StatisticsDataLogHelper.LogAction.IncreaseSettlementHealthAction), settlement);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("RecruitAction", StatisticsDataLogHelper.LogAction.RecruitAction), settlement);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("StartRebellionAction", StatisticsDataLogHelper.LogAction.StartRebellionAction), settlement);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("ChangeOwnerOfSettlementAction", StatisticsDataLogHelper.LogAction.ChangeOwnerOfSettlementAction), settlement);
			StatisticsDataLogHelper.CategoryNode playerActions = new StatisticsDataLogHelper.CategoryNode("player actions", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(playerActions, StatisticsDataLogHelper._root);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("AddCompanionAction", StatisticsDataLogHelper.LogAction.AddCompanionAction), playerActions);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("BribeGuardsAction", StatisticsDataLogHelper.LogAction.BribeGuardsAction), playerActions);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("RemoveCompanionAction", StatisticsDataLogHelper.LogAction.RemoveCompanionAction), playerActions);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("EndBoardGameAction", StatisticsDataLogHelper.LogAction.EndBoardGameAction), playerActions);
			StatisticsDataLogHelper.CategoryNode trade = new StatisticsDataLogHelper.CategoryNode("trade", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(trade, StatisticsDataLogHelper._root);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("ChangeContrabandItemAction", StatisticsDataLogHelper.LogAction.ChangeContrabandItemAction), trade);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("GiveGoldAction", StatisticsDataLogHelper.LogAction.GiveGoldAction), trade);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("GiveGoldToClanAction", StatisticsDataLogHelper.LogAction.GiveGoldToClanAction), trade);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("GiveItemAction", StatisticsDataLogHelper.LogAction.GiveItemAction), trade);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("SellItemsAction", StatisticsDataLogHelper.LogAction.SellItemsAction), trade);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("SellGoodsForTradeAction", StatisticsDataLogHelper.LogAction.SellGoodsForTradeAction), trade);
			StatisticsDataLogHelper.CategoryNode relation = new StatisticsDataLogHelper.CategoryNode("relation", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(relation, StatisticsDataLogHelper._root);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("ChangeRelationAction", StatisticsDataLogHelper.LogAction.ChangeRelationAction), relation);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("ChangeRomanticStateAction", StatisticsDataLogHelper.LogAction.ChangeRomanticStateAction), relation);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("GainKingdomInfluenceAction", StatisticsDataLogHelper.LogAction.GainKingdomInfluenceAction), relation);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("GainRenownAction", StatisticsDataLogHelper.LogAction.GainRenownAction), relation);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("InsultCharacterAction", StatisticsDataLogHelper.LogAction.InsultCharacterAction), relation);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("MarriageAction", StatisticsDataLogHelper.LogAction.MarriageAction), relation);
			StatisticsDataLogHelper.CategoryNode partyAi = new StatisticsDataLogHelper.CategoryNode("party ai", StatisticsDataLogHelper.LogAction.None);
			StatisticsDataLogHelper.RegisterCategoryNode(partyAi, StatisticsDataLogHelper._root);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("SetPartyAiAction", StatisticsDataLogHelper.LogAction.SetPartyAiAction), partyAi);
			StatisticsDataLogHelper.RegisterCategoryNode(new StatisticsDataLogHelper.CategoryNode("GatherArmyAction", StatisticsDataLogHelper.LogAction.GatherArmyAction), partyAi);
		}

		/// <summary>
		/// Sets IsFiltered on the title of each listed action to the given flag. An empty sequence
		/// changes nothing. Passing None, or any action without a node, throws KeyNotFoundException
		/// partway through, after the earlier entries have already been changed.
		/// </summary>
		public static void ChangeFilter(IEnumerable<StatisticsDataLogHelper.LogAction> unfilterActions, bool isFiltered)
		{
			foreach (StatisticsDataLogHelper.LogAction key in unfilterActions)
			{
				StatisticsDataLogHelper._categoryNodes[key].Title.IsFiltered = isFiltered;
			}
		}

		/// <summary>
		/// This is an iterator, so `_categoryNodes` is read only when the caller enumerates the
		/// result, not at call time. Modifying the dictionary during enumeration would throw. Order
		/// follows the dictionary's enumeration.
		/// </summary>
		public static IEnumerable<StatisticsDataLogHelper.LogAction> GetUnfilteredLogs()
		{
			foreach (StatisticsDataLogHelper.CategoryNode categoryNode in StatisticsDataLogHelper._categoryNodes.Values)
			{
				// Only nodes whose title currently has IsFiltered set to true are yielded.
				if (categoryNode.Title.IsFiltered)
				{
					yield return categoryNode.ActionId;
				}
			}
		}

		/// <summary>
		/// The baselines reset only on the transition from not capturing to capturing, and only
		/// while a campaign exists. A second call during capture keeps the existing start times and
		/// save timer. A call with no campaign still turns capturing on, but leaves the old
		/// baselines in place.
		/// </summary>
		public static void StartCapturing()
		{
			if (!StatisticsDataLogHelper._isCapturingLogs && Campaign.Current != null)
			{
				StatisticsDataLogHelper._campaignStartTime = CampaignTime.Now;
				StatisticsDataLogHelper._sessionStartTime = DateTime.Now;
				StatisticsDataLogHelper._lastSaved = 0f;
			}
			// Set unconditionally, so capturing starts even when the reset above was skipped.
			StatisticsDataLogHelper._isCapturingLogs = true;
		}

		/// <summary>
		/// The flag is cleared first so no AddLog can add more data during shutdown. Save then
		/// writes everything gathered since the last periodic save, and only after that are the
		/// logs under the root cleared. Swapping the last two calls would save an empty log. Save
		/// also runs if capturing was never started.
		/// </summary>
		public static void StopCapturing()
		{
			StatisticsDataLogHelper._isCapturingLogs = false;
			StatisticsDataLogHelper.Save();
			StatisticsDataLogger.ClearLogs(StatisticsDataLogHelper._root.Title);
		}

		/// <summary>
		/// Adds the frame time to `_lastSaved` and saves once the total passes `_saveInterval`.
		/// With dt 0.5 per tick, the total reaches 15.5 on the 31st tick and a save follows,
		/// because exactly 15 does not trigger (the comparison is strict). The counter is set back
		/// to 0 rather than reduced by 15, so any overshoot is dropped.
		/// </summary>
		public static void Tick(float dt)
		{
			if (StatisticsDataLogHelper._isCapturingLogs)
			{
				StatisticsDataLogHelper._lastSaved += dt;
				if (StatisticsDataLogHelper._lastSaved > StatisticsDataLogHelper._saveInterval)
				{
					StatisticsDataLogHelper._lastSaved = 0f;
					StatisticsDataLogHelper.Save();
				}
			}
		}

		/// <summary>
		/// This overload counts 1 for each action in the list below, with no text line. Across all
		/// AddLog overloads, every LogAction other than None is accepted by exactly one. An action
		/// routed to the wrong overload, such as SellPrisonersAction or EnterSettlementAction here,
		/// records nothing and raises no error.
		/// </summary>
		public static void AddLog(StatisticsDataLogHelper.LogAction action)
		{
			if (StatisticsDataLogHelper._isCapturingLogs)
			{
				switch (action)
				{
				case StatisticsDataLogHelper.LogAction.EndCaptivityAction:
				case StatisticsDataLogHelper.LogAction.GivePrisonerAction:
				case StatisticsDataLogHelper.LogAction.TakePrisonerAction:
				case StatisticsDataLogHelper.LogAction.ScatterCompanionAction:
				case StatisticsDataLogHelper.LogAction.MakeHeroFugitiveAction:
				case StatisticsDataLogHelper.LogAction.LiftSiege:
				case StatisticsDataLogHelper.LogAction.DestroyPartyAction:
				case StatisticsDataLogHelper.LogAction.MergePartiesAction:
				case StatisticsDataLogHelper.LogAction.StartBattleAction:
				case StatisticsDataLogHelper.LogAction.GainMoraleBonusAction:
				case StatisticsDataLogHelper.LogAction.DeclareWarAction:
				case StatisticsDataLogHelper.LogAction.MakePeaceAction:
				case StatisticsDataLogHelper.LogAction.ClaimSettlementAction:
				case StatisticsDataLogHelper.LogAction.ChangeCrimeRatingAction:
				case StatisticsDataLogHelper.LogAction.PayForCrimeAction:
				case StatisticsDataLogHelper.LogAction.ChangeOwnerOfCommonAreaAction:
				case StatisticsDataLogHelper.LogAction.AlleyFightAction:
				case StatisticsDataLogHelper.LogAction.ChangeVillageStateAction:
				case StatisticsDataLogHelper.LogAction.LeaveSettlementAction:
				case StatisticsDataLogHelper.LogAction.LeaveTroopsToSettlementAction:
				case StatisticsDataLogHelper.LogAction.IncreaseSettlementHealthAction:
				case StatisticsDataLogHelper.LogAction.StartRebellionAction:
				case StatisticsDataLogHelper.LogAction.ChangeOwnerOfSettlementAction:
				case StatisticsDataLogHelper.LogAction.AddCompanionAction:
				case StatisticsDataLogHelper.LogAction.BribeGuardsAction:
				case StatisticsDataLogHelper.LogAction.RemoveCompanionAction:
				case StatisticsDataLogHelper.LogAction.EndBoardGameAction:
				case StatisticsDataLogHelper.LogAction.SellGoodsForTradeAction:
				case StatisticsDataLogHelper.LogAction.ChangeRelationAction:
				case StatisticsDataLogHelper.LogAction.ChangeRomanticStateAction:
				case StatisticsDataLogHelper.LogAction.GainRenownAction:
				case StatisticsDataLogHelper.LogAction.InsultCharacterAction:
				case StatisticsDataLogHelper.LogAction.MarriageAction:
				case StatisticsDataLogHelper.LogAction.SetPartyAiAction:
				case StatisticsDataLogHelper.LogAction.GatherArmyAction:
					// A null text argument means only the count is passed for this title.
					StatisticsDataLogger.AddStat(StatisticsDataLogHelper._categoryNodes[action].Title, 1, null);
					break;
				}
			}
		}

		/// <summary>
		/// This overload handles actions whose size matters, such as gold given or items sold, and
		/// passes `amount` as is. Zero or negative values are forwarded without any check.
		/// </summary>
		public static void AddLog(StatisticsDataLogHelper.LogAction action, int amount)
		{
			if (StatisticsDataLogHelper._isCapturingLogs)
			{
				switch (action)
				{
				case StatisticsDataLogHelper.LogAction.SellPrisonersAction:
				case StatisticsDataLogHelper.LogAction.RecruitAction:
				case StatisticsDataLogHelper.LogAction.ChangeContrabandItemAction:
				case StatisticsDataLogHelper.LogAction.GiveGoldAction:
				case StatisticsDataLogHelper.LogAction.GiveGoldToClanAction:
				case StatisticsDataLogHelper.LogAction.SellItemsAction:
				case StatisticsDataLogHelper.LogAction.GainKingdomInfluenceAction:
					StatisticsDataLogger.AddStat(StatisticsDataLogHelper._categoryNodes[action].Title, amount, null);
					break;
				}
			}
		}

		/// <summary>
		/// Builds a line such as "(time) ClanA left KingdomX and joined KingdomY". With
		/// isLeftKingdom false the same template reads "joined KingdomX and joined KingdomY". The
		/// clan and both kingdoms are dereferenced, so any of them being null throws
		/// NullReferenceException.
		/// </summary>
		public static void AddLog(StatisticsDataLogHelper.LogAction action, Clan clan, Kingdom oldKingdom, Kingdom newKingdom, bool isLeftKingdom)
		{
			if (StatisticsDataLogHelper._isCapturingLogs && action == StatisticsDataLogHelper.LogAction.ChangeKingdomAction)
			{
				// `string.Concat(object[])` turns each element into text with its ToString,
				// including CampaignTime.Now and the TextObject names.
				string customLog = string.Concat(new object[]
				{
					"(",
					CampaignTime.Now,
					") ",
					clan.Name,
					isLeftKingdom ? " left " : " joined ",
					oldKingdom.Name,
					" and joined ",
					newKingdom.Name
				});
				StatisticsDataLogger.AddStat(StatisticsDataLogHelper._categoryNodes[action].Title, 1, customLog);
			}
		}

		/// <summary>
		/// Counts `amount` for GiveItemAction and writes a text line. The "average cost" figure in
		/// that line is `item.Value` itself, not something derived from `amount`. For example, 3 of
		/// an item with Value 50 reads "3x Name at average cost of 50 ...". The item, giver and
		/// receiver must all be non-null.
		/// </summary>
		public static void AddLog(StatisticsDataLogHelper.LogAction action, int amount, ItemObject item, Hero giver, Hero receiver)
		{
			if (StatisticsDataLogHelper._isCapturingLogs && action == StatisticsDataLogHelper.LogAction.GiveItemAction)
			{
				string customLog = string.Concat(new object[]
				{
					"(",
					CampaignTime.Now,
					") ",
					amount,
					"x ",
					item.Name,
					" at average cost of ",
					item.Value,
					" from ",
					giver.Name,
					" to ",
					receiver.Name
				});
				StatisticsDataLogger.AddStat(StatisticsDataLogHelper._categoryNodes[action].Title, amount, customLog);
			}
		}

		/// <summary>
		/// The subject of the text line is the hero if present, otherwise the party, otherwise the
		/// literal "NULL_VALUE". For example, a null hero with a party named P entering town T
		/// gives "(time) P entered T". The settlement itself must be non-null.
		/// </summary>
		public static void AddLog(StatisticsDataLogHelper.LogAction action, Hero hero, MobileParty party, Settlement settlement)
		{
			if (StatisticsDataLogHelper._isCapturingLogs && action == StatisticsDataLogHelper.LogAction.EnterSettlementAction)
			{
				string customLog = null;
				if (hero != null)
				{
					customLog = string.Concat(new object[]
					{
						"(",
						CampaignTime.Now,
						") ",
						hero.Name
					});
				}
				else if (party != null)
				{
					customLog = string.Concat(new object[]
					{
						"(",
						CampaignTime.Now,
						") ",
						party.Name
					});
				}
				else
				{
					// Here the `+` operator converts CampaignTime.Now to text through its
					// ToString.
					customLog = "(" + CampaignTime.Now + ") NULL_VALUE";
				}
				customLog = customLog + " entered " + settlement.Name;
				StatisticsDataLogger.AddStat(StatisticsDataLogHelper._categoryNodes[action].Title, 1, customLog);
			}
		}

		/// <summary>
		/// When the victim is null, the text stays null and only a count of 1 is recorded.
		/// Otherwise the line includes the victim's name and Age.
		/// </summary>
		public static void AddLog(StatisticsDataLogHelper.LogAction action, Hero victim)
		{
			if (StatisticsDataLogHelper._isCapturingLogs && action == StatisticsDataLogHelper.LogAction.KillCharacterAction)
			{
				string customLog = null;
				if (victim != null)
				{
					customLog = string.Concat(new object[]
					{
						"(",
						CampaignTime.Now,
						") ",
						victim.Name,
						" killed at age: ",
						victim.Age
					});
				}
				StatisticsDataLogger.AddStat(StatisticsDataLogHelper._categoryNodes[action].Title, 1, customLog);
			}
		}

		/// <summary>
		/// The CSV dump is written before the count is recorded. BarterData must be non-null, and
		/// both of its heroes must have names. Any exception thrown while writing the file prevents
		/// the stat from being added.
		/// </summary>
		public static void AddLog(StatisticsDataLogHelper.LogAction action, BarterData barterData)
		{
			if (StatisticsDataLogHelper._isCapturingLogs && action == StatisticsDataLogHelper.LogAction.BarterStarted)
			{
				StatisticsDataLogHelper.BarterLog(barterData.OffererHero, barterData.OtherHero, barterData.GetBarterables(), false);
				string customLog = "Barter started between " + barterData.OffererHero.Name + " and " + barterData.OtherHero.Name;
				StatisticsDataLogger.AddStat(StatisticsDataLogHelper._categoryNodes[action].Title, 1, customLog);
			}
		}

		/// <summary>
		/// Passes null barterables, so the dump gets only the hero rows with zero totals and no
		/// barterable rows. The `true` flag adds the "AI_" file name prefix.
		/// </summary>
		public static void AddLog(StatisticsDataLogHelper.LogAction action, Hero offererHero, Hero otherHero)
		{
			if (StatisticsDataLogHelper._isCapturingLogs && action == StatisticsDataLogHelper.LogAction.AIBarterCompleted)
			{
				StatisticsDataLogHelper.BarterLog(offererHero, otherHero, null, true);
				string customLog = string.Concat(new object[]
				{
					"AI Barter between ",
					offererHero.Name,
					" and ",
					otherHero.Name,
					" has been completed."
				});
				StatisticsDataLogger.AddStat(StatisticsDataLogHelper._categoryNodes[action].Title, 1, customLog);
			}
		}

		/// <summary>
		/// Builds the summary header StatisticsDataLogger.Save receives alongside the root title.
		/// It contains the wall-clock time since StartCapturing and the campaign time since the
		/// last baseline.
		/// </summary>
		private static void Save()
		{
			string log = "";
			log += "Campaign Log\n";
			// TimeSpan "G" is the general long format. For example, 1 hour 5 minutes 30 seconds
			// prints as "0:01:05:30.0000000".
			log = log + "Session Duration : " + (DateTime.Now - StatisticsDataLogHelper._sessionStartTime).ToString("G");
			log += "Campaign Duration : ";
			CampaignTime campaignDuration = CampaignTime.Now - StatisticsDataLogHelper._campaignStartTime;
			// Years appear only when non-zero, while days and hours always appear. For example,
			// GetYear 0, GetDayOfYear 12 and GetHourOfDay 7 give "12 days, 7 hours".
			if (campaignDuration.GetYear > 0)
			{
				log = log + campaignDuration.GetYear + " years, ";
			}
			log = log + campaignDuration.GetDayOfYear + " days, ";
			log = log + campaignDuration.GetHourOfDay + " hours";
			StatisticsDataLogger.Save(StatisticsDataLogHelper._root.Title, log);
		}

		/// <summary>
		/// Drops everything captured under the root and moves the campaign-time baseline to now.
		/// The session start time, capture flag and save timer are left as they are.
		/// </summary>
		public static void CampaignInitialized()
		{
			StatisticsDataLogger.ClearLogs(StatisticsDataLogHelper._root.Title);
			StatisticsDataLogHelper._campaignStartTime = CampaignTime.Now;
		}

		/// <summary>
		/// Nodes with None are only registered as identifiers. Action nodes are also indexed by
		/// ActionId. A null parent, used only for the root, is passed on as a null parent title.
		/// </summary>
		private static void RegisterCategoryNode(StatisticsDataLogHelper.CategoryNode node, StatisticsDataLogHelper.CategoryNode parent)
		{
			if (node.ActionId != StatisticsDataLogHelper.LogAction.None)
			{
				StatisticsDataLogHelper._categoryNodes.Add(node.ActionId, node);
			}
			StatisticsDataLogger.RegisterDataIdentifier(node.Title, (parent != null) ? parent.Title : null);
		}

		/// <summary>
		/// Writes a CSV file with these sections: a blank line, a hero header, one row each for the
		/// offerer and the other hero, two blank lines, a barterable header, and one row per
		/// barterable. The file name is one not yet used under BasePath.Name/BarterDebug. Both
		/// heroes need a Clan and a MapFaction.
		/// </summary>
		private static void BarterLog(Hero offererHero, Hero otherHero, List<Barterable> barterables, bool isAIBarter = false)
		{
			// Swapping a null list for an empty one lets the sums and the row loop below run
			// without special cases.
			if (barterables == null)
			{
				barterables = new List<Barterable>();
			}
			List<Hero> heroes = new List<Hero>
			{
				offererHero,
				otherHero
			};
			MBStringBuilder stringBuilder = default(MBStringBuilder);
			// The builder is turned into the final string and released by ToStringAndRelease at
			// the end. Nothing uses it after that.
			stringBuilder.Initialize(16, "BarterLog");
			stringBuilder.AppendLine();
			string heroHeader = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}", new object[]
			{
				"Hero",
				"Clan",
				"Kingdom",
				"Gold",
				"IsOfferer",
				"TotalValueOfSelfBarterablesForSelf",
				"TotalValueOfOtherBarterablesForSelf",
				"Trade Ratio"
			});
			stringBuilder.AppendLine(heroHeader);
			// The lambdas below capture the loop variable i. They are run immediately by Sum
			// within the same iteration, so they see the current value. Deferring them past the
			// loop would make every one read i == 2.
			for (int i = 0; i < 2; i++)
			{
				string heroName = heroes[i].Name.ToString();
				string clanName = heroes[i].Clan.Name.ToString();
				// A clan without a kingdom is shown as " - ".
				string kingdomName = (heroes[i].Clan.Kingdom != null) ? heroes[i].Clan.Kingdom.Name.ToString() : " - ";
				string gold = heroes[i].Gold.ToString();
				string isOfferer = (heroes[i] == offererHero).ToString();
				// selfValue sums, from this hero's faction's point of view, the barterables this
				// hero originally owned. otherValue sums, also for this hero's faction, the ones
				// the other hero owned.
				float selfValue = barterables.Where((Barterable t) => t.OriginalOwner == heroes[i]).Sum((Barterable t) => t.GetValueForFaction(heroes[i].MapFaction));
				float otherValue = barterables.Where((Barterable t) => t.OriginalOwner == ((i == 0) ? heroes[1] : heroes[0])).Sum((Barterable t) => t.GetValueForFaction(heroes[i].MapFaction));
				// The ratio is what the hero gets divided by what they give, rounded to 3
				// decimals. For example, 300 / 200 gives 1.5. Because this is float division, a
				// selfValue of 0 yields Infinity (or NaN when both are 0) instead of throwing.
				double tradeRatio = Math.Round((double)(otherValue / selfValue), 3);
				string heroRow = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}", new object[]
				{
					heroName,
					clanName,
					kingdomName,
					gold,
					isOfferer,
					selfValue.ToString(),
					otherValue.ToString(),
					tradeRatio.ToString()
				});
				stringBuilder.AppendLine(heroRow);
			}
			// Two empty lines separate the hero table from the barterable table.
			for (int j = 0; j < 2; j++)
			{
				stringBuilder.AppendLine();
			}
			IFaction offererFaction = offererHero.MapFaction;
			IFaction otherFaction = otherHero.MapFaction;
			// The two value columns are labeled with the offerer's and the other hero's faction
			// names, so they match the values computed per faction in the loop.
			string barterableHeader = string.Format("{0},{1},{2},{3},{4}", new object[]
			{
				"Barterable",
				"Owner",
				"Amount",
				"Value For Offerer(Per Unit) - " + offererFaction.Name,
				"Value For Other(Per Unit) - " + otherFaction.Name
			});
			stringBuilder.AppendLine(barterableHeader);
			foreach (Barterable barterable in barterables)
			{
				string barterableName = barterable.Name.ToString();
				string ownerName = barterable.OriginalOwner.Name.ToString();
				int currentAmount = barterable.CurrentAmount;
				float valueForOfferer = barterable.GetValueForFaction(offererFaction);
				float valueForOther = barterable.GetValueForFaction(otherFaction);
				string barterableRow = string.Format("{0},{1},{2},{3},{4}", new object[]
				{
					barterableName,
					ownerName,
					currentAmount.ToString(),
					valueForOfferer + "(" + valueForOfferer / (float)currentAmount + ")",
					valueForOther + "(" + valueForOther / (float)currentAmount + ")"
				});
				stringBuilder.AppendLine(barterableRow);
			}
			// If creating the folder fails, the error is printed and `directory` stays empty. The
			// file path then starts directly with "/".
			string directory = "";
			try
			{
				directory = Directory.CreateDirectory(BasePath.Name + "/BarterDebug").FullName;
			}
			catch (Exception ex)
			{
				global::TaleWorlds.Library.Debug.Print("Exception on StatisticsDataLogger.GetPath() " + ex.Message, 0, global::TaleWorlds.Library.Debug.DebugColor.Red, 17592186044416UL);
			}
			// Tries index 0, 1, 2 and so on until it finds a name that doesn't exist. For example,
			// if "BarterDump_(A-B)_0.csv" and "_1.csv" exist, the dump goes to "_2.csv". AI
			// barters use the "AI_" prefix, giving a separate sequence of names.
			int index = 0;
			string filePath;
			do
			{
				filePath = directory + string.Format("/{0}BarterDump_({1}-{2})_" + index.ToString() + ".csv", new object[]
				{
					isAIBarter ? "AI_" : "",
					offererHero.Name,
					otherHero.Name
				});
				index++;
			}
			while (File.Exists(filePath));
			// The chosen file didn't exist when checked, so AppendAllText creates it and writes
			// the whole CSV at once.
			File.AppendAllText(filePath, stringBuilder.ToStringAndRelease());
		}

		/// <summary>
		/// Threshold compared against the dt total in Tick.
		/// </summary>
		private const float _saveInterval = 15f;

		/// <summary>
		/// Gates Tick and every AddLog overload. It is set by StartCapturing and cleared by
		/// StopCapturing.
		/// </summary>
		private static bool _isCapturingLogs;

		/// <summary>
		/// Sum of dt since the last periodic save. It is reset by StartCapturing's baseline reset
		/// and by each save in Tick.
		/// </summary>
		private static float _lastSaved;

		/// <summary>
		/// Top of the category tree. Its title identifies the whole log set for saving and
		/// clearing.
		/// </summary>
		private static readonly StatisticsDataLogHelper.CategoryNode _root;

		/// <summary>
		/// Maps each LogAction except None to its leaf node. It is filled only by the static
		/// constructor.
		/// </summary>
		private static readonly Dictionary<StatisticsDataLogHelper.LogAction, StatisticsDataLogHelper.CategoryNode> _categoryNodes = new Dictionary<StatisticsDataLogHelper.LogAction, StatisticsDataLogHelper.CategoryNode>();

		/// <summary>
		/// Campaign-time baseline for the duration in Save. It is set by StartCapturing and
		/// CampaignInitialized.
		/// </summary>
		private static CampaignTime _campaignStartTime;

		/// <summary>
		/// Wall-clock baseline for the session duration in Save. Only StartCapturing sets it.
		/// </summary>
		private static DateTime _sessionStartTime;

		/// <summary>
		/// None marks the root and grouping nodes and never appears in `_categoryNodes`. Every
		/// other member is accepted by exactly one AddLog overload.
		/// </summary>
		public enum LogAction
		{
			None,
			EndCaptivityAction,
			GivePrisonerAction,
			SellPrisonersAction,
			TakePrisonerAction,
			KillCharacterAction,
			ScatterCompanionAction,
			MakeHeroFugitiveAction,
			LiftSiege,
			DestroyPartyAction,
			MergePartiesAction,
			StartBattleAction,
			GainMoraleBonusAction,
			ChangeKingdomAction,
			DeclareWarAction,
			MakePeaceAction,
			ClaimSettlementAction,
			ChangeCrimeRatingAction,
			PayForCrimeAction,
			ChangeOwnerOfCommonAreaAction,
			AlleyFightAction,
			ChangeVillageStateAction,
			EnterSettlementAction,
			LeaveSettlementAction,
			LeaveTroopsToSettlementAction,
			IncreaseSettlementHealthAction,
			RecruitAction,
			StartRebellionAction,
			ChangeOwnerOfSettlementAction,
			AddCompanionAction,
			BribeGuardsAction,
			RemoveCompanionAction,
			EndBoardGameAction,
			ChangeContrabandItemAction,
			GiveGoldAction,
			GiveGoldToClanAction,
			GiveItemAction,
			SellItemsAction,
			SellGoodsForTradeAction,
			ChangeRelationAction,
			ChangeRomanticStateAction,
			GainKingdomInfluenceAction,
			GainRenownAction,
			InsultCharacterAction,
			MarriageAction,
			SetPartyAiAction,
			GatherArmyAction,
			BarterStarted,
			AIBarterCompleted
		}

		/// <summary>
		/// Pairs a StatisticsDataIdentifier built from the description with an optional action. The
		/// fields are readonly, but ChangeFilter still changes the IsFiltered state on the shared
		/// Title object.
		/// </summary>
		private class CategoryNode
		{
			public CategoryNode(string description, StatisticsDataLogHelper.LogAction actionId = StatisticsDataLogHelper.LogAction.None)
			{
				this.Title = new StatisticsDataIdentifier(description);
				this.ActionId = actionId;
			}

			public readonly StatisticsDataIdentifier Title;

			public readonly StatisticsDataLogHelper.LogAction ActionId;
		}
	}
}
