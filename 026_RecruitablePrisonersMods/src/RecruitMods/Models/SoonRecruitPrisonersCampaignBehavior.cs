/*
 * Tracks how many of each non-hero prisoner type in the main party are willing to join, and grows
 * those counts once per in-game day. Each daily tick takes per-tier rates from the active
 * recruitment model and walks the prison roster from a random start. Each type may gain one
 * recruitable per day, and afterwards the map is trimmed to the current roster. SyncData stores
 * the map in the save.
 */
using System;
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;

namespace RecruitablePrisonersMods.RecruitMods.Models
{
	public class SoonRecruitPrisonersCampaignBehavior : CampaignBehaviorBase, MountAndBlade.CampaignBehaviors.IRecruitPrisonersCampaignBehavior
	{
		public SoonRecruitPrisonersCampaignBehavior()
		{
		}

		private void DailyTick()
		{
			TroopRoster prisonRoster = MobileParty.MainParty.PrisonRoster;
			float[] dailyRecruitedPrisoners = Campaign.Current.Models.PrisonerRecruitmentCalculationModel.GetDailyRecruitedPrisoners(MobileParty.MainParty);
			// Wrapping with modulo from a random start keeps the first roster entries from always
			// getting the limited budget. With 5 entries and startIndex 3, the visits go 3, 4, 0,
			// 1, 2.
			int startIndex = MBRandom.RandomInt(prisonRoster.Count);
			for (int i = 0; i < prisonRoster.Count; i++)
			{
				int rosterIndex = (i + startIndex) % prisonRoster.Count;
				CharacterObject characterAtIndex = prisonRoster.GetCharacterAtIndex(rosterIndex);
				if (IsPrisonerRecruitable(characterAtIndex))
				{
					int elementNumber = prisonRoster.GetElementNumber(rosterIndex);
					int recruitableNumberInternal = GetRecruitableNumberInternal(characterAtIndex);
					if (recruitableNumberInternal < elementNumber)
					{
						int tier = characterAtIndex.Tier;
						// Each tier's rate is both a chance and a budget. With a rate of 1.5, the
						// first type succeeds for certain, leaving 0.5. The next type then
						// succeeds with chance 0.5, and after that the tier stops for the day.
						if (tier < dailyRecruitedPrisoners.Length && dailyRecruitedPrisoners[tier] > 0f && MBRandom.RandomFloat < dailyRecruitedPrisoners[tier])
						{
							recruitableNumberInternal++;
							SetRecruitableNumberInternal(characterAtIndex, recruitableNumberInternal);
							dailyRecruitedPrisoners[tier] -= 1f;
						}
					}
				}
			}
			// Trimming runs after the loop so the indexes used above stay valid.
			RemoveUnused(prisonRoster);
		}

		/// <summary>
		/// The stored count may be stale between trims, so it is capped by the number actually
		/// held.
		/// </summary>
		public int GetRecruitableNumber(CharacterObject character)
		{
			if (character.IsHero)
			{
				return 0;
			}
			int recruitableNumberInternal = GetRecruitableNumberInternal(character);
			int troopCount = MobileParty.MainParty.PrisonRoster.GetTroopCount(character);
			return Math.Min(recruitableNumberInternal, troopCount);
		}



		private int GetRecruitableNumberInternal(CharacterObject character)
		{
			int result;
			if (!this._recruitables.TryGetValue(character, out result))
			{
				return 0;
			}
			return result;
		}

		private bool IsPrisonerRecruitable(CharacterObject character)
		{
			if (character.IsHero)
			{
				return false;
			}
			return true;
		}

		public override void RegisterEvents()
		{
			CampaignEvents.DailyTickEvent.AddNonSerializedListener(this, new Action(this.DailyTick));
		}

		private void RemoveUnused(TroopRoster roster)
		{
			if (this._recruitables.Count == 0)
			{
				return;
			}
			Dictionary<CharacterObject, int> trimmedRecruitables = new Dictionary<CharacterObject, int>();
			for (int i = 0; i < roster.Count; i++)
			{
				CharacterObject characterAtIndex = roster.GetCharacterAtIndex(i);
				int recruitableNumber;
				this._recruitables.TryGetValue(characterAtIndex, out recruitableNumber);
				// TryGetValue leaves 0 for untracked types, so they drop out. For example, a
				// stored 7 with 4 held keeps 4.
				int cappedNumber = Math.Min(recruitableNumber, roster.GetElementNumber(i));
				if (cappedNumber > 0)
				{
					trimmedRecruitables[characterAtIndex] = cappedNumber;
				}
			}
			this._recruitables = trimmedRecruitables;
		}

		public void SetRecruitableNumber(CharacterObject character, int number)
		{
			this.SetRecruitableNumberInternal(character, number);
		}

		private int SetRecruitableNumberInternal(CharacterObject character, int numberRetrained)
		{
			this._recruitables[character] = numberRetrained;
			return numberRetrained;
		}

		public override void SyncData(IDataStore dataStore)
		{
			// Renaming this key would lose counts stored in existing saves.
			dataStore.SyncData<Dictionary<CharacterObject, int>>("_recruitables", ref this._recruitables);
		}

		private Dictionary<CharacterObject, int> _recruitables = new Dictionary<CharacterObject, int>();
	}
}
