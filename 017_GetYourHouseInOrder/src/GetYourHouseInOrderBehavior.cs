/*
 * Runs a one-time setup on the first tick where the main hero exists and is alive. It moves gold
 * from each clan owning a town or castle into that settlement's building boost, then fills empty
 * governor posts with clan members. A saved done-flag keeps the setup from rerunning on later
 * ticks or loaded saves. Separately, each governor change adds a smaller boost paid by the owning
 * clan. _isInitialSetup is true only during the setup pass, and then assignment also teleports
 * each governor to their settlement.
 */
using System;
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.Settlements;

namespace GetYourHouseInOrder
{
    public class GetYourHouseInOrderBehavior : CampaignBehaviorBase
    {
        /// <summary>
        /// Set even when setup throws, so a failed pass is never retried.
        /// </summary>
        private bool _hasAppliedInitialReserves = false;
        private bool _isInitialSetup = false;

        public override void RegisterEvents()
        {
            CampaignEvents.TickEvent.AddNonSerializedListener(this, OnTick);
            CampaignEvents.OnGovernorChangedEvent.AddNonSerializedListener(this, OnGovernorChanged);
        }

        public override void SyncData(IDataStore dataStore)
        {
            dataStore.SyncData("_hasAppliedInitialReserves", ref _hasAppliedInitialReserves);
            dataStore.SyncData("_isInitialSetup", ref _isInitialSetup);
        }

        private void OnTick(float dt)
        {
            if (_hasAppliedInitialReserves)
                return;

            try
            {
                if (Hero.MainHero == null || !Hero.MainHero.IsAlive)
                    return;

                // Must be raised before AssignGovernorsToSettlements so it teleports heroes, and
                // lowered after so later calls would not.
                _isInitialSetup = true;
                SetDefaultSettlementReserves();
                AssignGovernorsToSettlements();
                _hasAppliedInitialReserves = true;
                _isInitialSetup = false;
            }
            catch (Exception)
            {
                // Any exception still marks setup done, so a partial pass is not repeated on every
                // tick.
                _hasAppliedInitialReserves = true;
                _isInitialSetup = false;
            }
        }

        private void SetDefaultSettlementReserves()
        {
            foreach (var settlement in Settlement.All)
            {
                if (settlement.Town == null)
                    continue;

                if (!settlement.IsTown && !settlement.IsCastle)
                    continue;

                var clan = settlement.OwnerClan;
                if (clan == null)
                    continue;

                // Towns reserve 10000 and castles 5000, so a clan with 7000 gold pays for a castle
                // but not a town. The check reads clan gold, but the money is taken from the
                // leader.
                int reserveAmount = settlement.IsTown ? 10000 : 5000;

                if (clan.Gold >= reserveAmount)
                {
                    clan.Leader.ChangeHeroGold(-reserveAmount);
                    settlement.Town.BoostBuildingProcess += reserveAmount;
                }
            }
        }

        private void AssignGovernorsToSettlements()
        {
            foreach (var clan in Clan.All)
            {
                if (clan == null || clan.Leader == null)
                    continue;

                // Keeps settlements with a Town component and no governor, putting towns before
                // castles because true sorts above false.
                var ownedTowns = clan.Settlements
                    .Where(s => s.Town != null && s.Town.Governor == null)
                    .OrderByDescending(s => s.IsTown);

                var towns = ownedTowns.ToList();
                if (towns.Count == 0)
                    continue;

                // Idle candidates are living adult non-leaders who are not prisoners, not
                // governing and not in an active party. They are ordered women first, then oldest
                // first.
                var unassignedHeroes = clan.Heroes
                    .Where(h => h.IsAlive && !h.IsChild && h != clan.Leader &&
                               !h.IsPrisoner && h.GovernorOf == null &&
                               (h.PartyBelongedTo == null || !h.PartyBelongedTo.IsActive))
                    .OrderByDescending(h => h.IsFemale)
                    .ThenByDescending(h => h.Age)
                    .ToList();

                // Party leaders are not filtered for prisoner or governor status.
                var governorsInParties = clan.Heroes
                    .Where(h => h.IsAlive && !h.IsChild && h != clan.Leader &&
                               h.PartyBelongedTo != null && h.PartyBelongedTo.IsActive &&
                               h.PartyBelongedTo.LeaderHero == h)
                    .OrderByDescending(h => h.IsFemale)
                    .ThenByDescending(h => h.Age)
                    .ToList();

                var availableGovernors = unassignedHeroes.ToList();
                // Party leaders join only when idle heroes can't fill every post and both lists
                // together exceed the post count. With 2 posts, 1 idle hero and 1 party leader,
                // 1+1 is not above 2, so only the idle hero is used.
                if (unassignedHeroes.Count <= towns.Count && 
                    unassignedHeroes.Count + governorsInParties.Count > towns.Count)
                {
                    availableGovernors = unassignedHeroes.Concat(governorsInParties).ToList();
                }

                if (availableGovernors.Count == 0)
                    continue;

                int governorIndex = 0;
                // Hands out one governor per settlement in list order; when the list runs out, the
                // remaining settlements stay empty.
                foreach (var town in towns)
                {
                    if (governorIndex >= availableGovernors.Count)
                        break;

                    var governor = availableGovernors[governorIndex];

                    if (_isInitialSetup)
                    {
                        TeleportHeroAction.ApplyImmediateTeleportToSettlement(governor, town);
                    }

                    ChangeGovernorAction.Apply(town.Town, governor);
                    governorIndex++;
                }
            }
        }

        private void OnGovernorChanged(Town town, Hero oldGovernor, Hero newGovernor)
        {
            if (newGovernor == null)
                return;

            var settlement = town?.Owner?.Settlement;
            if (settlement == null)
                return;

            var clan = settlement.OwnerClan;
            if (clan == null)
                return;

            // Half the setup amounts: 5000 for a town, 2500 otherwise.
            int reserveAmount = settlement.IsTown ? 5000 : 2500;

            if (clan.Gold >= reserveAmount)
            {
                clan.Leader.ChangeHeroGold(-reserveAmount);
                town.BoostBuildingProcess += reserveAmount;
            }
        }
    }
}
