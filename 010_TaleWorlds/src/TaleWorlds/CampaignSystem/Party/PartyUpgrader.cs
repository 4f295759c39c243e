/*
 * Upgrades troops in a party's member roster in a single pass. For each upgradeable stack, it caps
 * how many healthy troops may upgrade by the wage limit, gold, accumulated XP and, for player-clan
 * parties, required items. It applies bandit rules, then picks one target either uniformly or
 * weighted toward cavalry. Finally it moves XP, troops, items and gold for that target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.CharacterDevelopment;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using TaleWorlds.CampaignSystem.Roster;
using TaleWorlds.Core;
using TaleWorlds.Library;
using MathF = TaleWorlds.Library.MathF;

namespace TaleWorlds.CampaignSystem.Party
{
	#pragma warning disable 1591
	public class PartyUpgrader
	{
		/// <summary>
		/// Mounted targets score netChance. Non-mounted targets with upgrades score the average of
		/// their children's scores, each scaled by 0.8. Leaf foot troops score netChance × (2r +
		/// 0.1). For example, with r = 0.1, a target with one mounted and one foot leaf scores 0.5
		/// × 0.8 + 0.5 × 0.8 × 0.3 = 0.52.
		/// </summary>
		private float CalculateUpgradeChance(CharacterObject upgradeTarget, float netChance, float cavalryRatioAtParty)
		{
			if (upgradeTarget.IsMounted)
			{
				return netChance;
			}
			if (upgradeTarget.UpgradeTargets.Length != 0)
			{
				float chance = 0f;
				int targetCount = upgradeTarget.UpgradeTargets.Length;
				CharacterObject[] upgradeTargets = upgradeTarget.UpgradeTargets;
				foreach (CharacterObject nextTarget in upgradeTargets)
				{
					chance += 1f / (float)targetCount * CalculateUpgradeChance(nextTarget, netChance * 0.8f, cavalryRatioAtParty);
				}
				return chance;
			}
			return netChance * (cavalryRatioAtParty * 2f + 0.1f);
		}

		public void UpgradeReadyTroops(PartyBase party)
		{
			TroopRoster memberRoster = party.MemberRoster;
			PartyTroopUpgradeModel partyTroopUpgradeModel = Campaign.Current.Models.PartyTroopUpgradeModel;
			// The cavalry ratio is mounted men / (all men + 0.1). For example, 10 of 40 gives
			// about 0.249. Garrisons, militia, villagers and parties with no MobileParty get 1,
			// which rules out the weighted pick below.
			float cavalryRatioAtParty = ((party.MobileParty != null && !party.MobileParty.IsGarrison && !party.MobileParty.IsMilitia && !party.MobileParty.IsVillager) ? ((float)party.NumberOfMenWithHorse / (party.NumberOfAllMembers + 0.1f)) : 1f);
			PartyWageModel partyWageModel = Campaign.Current.Models.PartyWageModel;
			for (int i = 0; i < memberRoster.Count; i++)
			{
				// The element is a copy, so its Number, Xp and Character keep their pre-upgrade
				// values for this whole iteration.
				TroopRosterElement troopElement = memberRoster.GetElementCopyAtIndex(i);
				if (!partyTroopUpgradeModel.IsTroopUpgradeable(party, troopElement.Character))
				{
					continue;
				}
				List<Tuple<CharacterObject, int, int, int>> upgradeOptions = new List<Tuple<CharacterObject, int, int, int>>();
				// Only unwounded troops can upgrade.
				int upgradeCount = troopElement.Number - troopElement.WoundedNumber;
				// Caps the count when upgrading everyone would push the total wage past the
				// payment limit. For example, limit 1000, wage 950 and a tier wage step of 2 allow
				// 25.
				if (upgradeCount > 0 && party.MobileParty != null && party.MobileParty.PaymentLimit > 0 && !party.MobileParty.UnlimitedWage && party.MobileParty.TotalWage + upgradeCount * (partyWageModel.GetCharacterWage(troopElement.Character.Tier + 1) - partyWageModel.GetCharacterWage(troopElement.Character.Tier)) > party.MobileParty.PaymentLimit)
				{
					upgradeCount = MathF.Max(0, MathF.Min(upgradeCount, (party.MobileParty.PaymentLimit - party.MobileParty.TotalWage) / (partyWageModel.GetCharacterWage(troopElement.Character.Tier + 1) - partyWageModel.GetCharacterWage(troopElement.Character.Tier))));
				}
				if (upgradeCount <= 0)
				{
					continue;
				}
				// The count is narrowed in place, so a cap found for one target also limits the
				// targets checked after it.
				for (int j = 0; j < troopElement.Character.UpgradeTargets.Length; j++)
				{
					CharacterObject upgradeTarget = troopElement.Character.UpgradeTargets[j];
					int upgradeGoldCost = troopElement.Character.GetUpgradeGoldCost(party, j);
					// Caps by the leader's gold. For example, 500 gold at 60 per troop allows 8.
					if (party.LeaderHero != null && upgradeGoldCost != 0 && upgradeCount * upgradeGoldCost > party.LeaderHero.Gold)
					{
						upgradeCount = party.LeaderHero.Gold / upgradeGoldCost;
					}
					int upgradeXpCost = troopElement.Character.GetUpgradeXpCost(party, j);
					if (upgradeXpCost > 0)
					{
						upgradeCount = MathF.Min(upgradeCount, troopElement.Xp / upgradeXpCost);
					}
					bool canUpgrade = true;
					// For player-clan parties, only unmodified items of the required category
					// count. With none, the target is rejected; otherwise the count is capped at
					// the amount found.
					if (party.Owner != null && party.Owner.Clan == Clan.PlayerClan && troopElement.Character.UpgradeTargets[j].UpgradeRequiresItemFromCategory != null)
					{
						canUpgrade = false;
						int availableItemCount = 0;
						foreach (ItemRosterElement itemElement in party.ItemRoster)
						{
							if (itemElement.EquipmentElement.Item.ItemCategory == upgradeTarget.UpgradeRequiresItemFromCategory && itemElement.EquipmentElement.ItemModifier == null)
							{
								availableItemCount += itemElement.Amount;
								canUpgrade = true;
								if (availableItemCount >= upgradeCount)
								{
									break;
								}
							}
						}
						if (canUpgrade)
						{
							upgradeCount = MathF.Min(availableItemCount, upgradeCount);
						}
					}
					// Both rules can overwrite canUpgrade, including a rejection made by the item
					// check.
					if (party.Culture.IsBandit)
					{
						canUpgrade = troopElement.Character.UpgradeTargets[j].Culture.IsBandit;
					}
					if (troopElement.Character.Occupation == Occupation.Bandit)
					{
						canUpgrade = partyTroopUpgradeModel.CanPartyUpgradeTroopToTarget(party, troopElement.Character, troopElement.Character.UpgradeTargets[j]);
					}
					if (canUpgrade && upgradeCount > 0)
					{
						upgradeOptions.Add(new Tuple<CharacterObject, int, int, int>(troopElement.Character.UpgradeTargets[j], upgradeCount, upgradeGoldCost, upgradeXpCost));
					}
				}
				if (upgradeOptions.Count <= 0)
				{
					continue;
				}
				// The default is a uniform pick among the options. The weighted pick below
				// replaces it only for a multi-option, above-tier-1 mobile party with a leader and
				// a cavalry ratio under 0.36.
				Tuple<CharacterObject, int, int, int> chosenOption = upgradeOptions.GetRandomElement();
				if (upgradeOptions.Count > 1 && troopElement.Character.Tier > 1 && party.IsMobile && party.LeaderHero != null && cavalryRatioAtParty < 0.36f)
				{
					float totalChance = 0f;
					foreach (Tuple<CharacterObject, int, int, int> option in upgradeOptions)
					{
						totalChance += CalculateUpgradeChance(option.Item1, 1f, cavalryRatioAtParty);
					}
					// Walks down the cumulative weights. For example, with weights 1 and 0.52 and
					// a draw of 1.2, 1.2 − 1 = 0.2 is still positive, then 0.2 − 0.52 < 0 selects
					// the second option.
					float randomChance = totalChance * MBRandom.RandomFloat;
					foreach (Tuple<CharacterObject, int, int, int> candidate in upgradeOptions)
					{
						randomChance -= CalculateUpgradeChance(candidate.Item1, 1f, cavalryRatioAtParty);
						if (randomChance < 0f)
						{
							chosenOption = candidate;
							break;
						}
					}
				}
				CharacterObject targetCharacter = chosenOption.Item1;
				int count = chosenOption.Item2;
				int goldCost = chosenOption.Item3;
				int totalXpCost = chosenOption.Item4 * count;
				// Takes the XP cost for every troop upgraded from the stack at index i, before the
				// troop counts change.
				memberRoster.SetElementXp(i, memberRoster.GetElementXp(i) - totalXpCost);
				memberRoster.AddToCounts(troopElement.Character, -count, insertAtFront: false, 0, 0, removeDepleted: true, -1);
				memberRoster.AddToCounts(targetCharacter, count, insertAtFront: false, 0, 0, removeDepleted: true, -1);
				// Consumes one matching unmodified item per upgraded troop, stopping once enough
				// are removed.
				if (party.Owner != null && party.Owner.Clan == Clan.PlayerClan && targetCharacter.UpgradeRequiresItemFromCategory != null)
				{
					int remainingItems = count;
					foreach (ItemRosterElement itemElement in party.ItemRoster)
					{
						if (itemElement.EquipmentElement.Item.ItemCategory == targetCharacter.UpgradeRequiresItemFromCategory && itemElement.EquipmentElement.ItemModifier == null)
						{
							int removedAmount = MathF.Min(remainingItems, itemElement.Amount);
							party.ItemRoster.AddToCounts(itemElement.EquipmentElement.Item, -removedAmount);
							remainingItems -= removedAmount;
							if (remainingItems == 0)
							{
								break;
							}
						}
					}
				}
				// This gold check runs after troops, XP and items have already moved. If it cuts
				// the count to zero, the loop continues without skill gain or payment.
				if (party.Owner?.Gold < goldCost * count)
				{
					count = party.Owner.Gold / goldCost;
				}
				if (count <= 0)
				{
					continue;
				}
				// The owner pays if present, otherwise the leader. The gold goes to no recipient.
				if (party.Owner != null)
				{
					SkillLevelingManager.OnUpgradeTroops(party, targetCharacter, count);
					GiveGoldAction.ApplyBetweenCharacters(party.Owner, null, goldCost * count);
				}
				else if (party.LeaderHero != null)
				{
					SkillLevelingManager.OnUpgradeTroops(party, targetCharacter, count);
					GiveGoldAction.ApplyBetweenCharacters(party.LeaderHero, null, goldCost * count);
				}
			}
		}
	}
	#pragma warning restore 1591
}
