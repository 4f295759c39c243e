/*
 * Raises a mobile party's member size limit after the game computes it, by adding the command
 * ability of up to two companion heroes. The Harmony postfix counts eligible heroes, has
 * getCommandAblities score each one through getHeroCommandAbility and sort them, then adds the top
 * one or two scores. When an explainer is passed, it labels them as the right and left flank
 * commanders.
 */
using System;
using System.Linq;
using Helpers;
using HarmonyLib;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Localization;
using TaleWorlds.MountAndBlade;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Party;

namespace FlankCommanders
{
    /// <summary>
    /// Harmony runs Postfix after the named method, so __result already holds the game's own limit
    /// when it is adjusted here.
    /// </summary>
    [HarmonyPatch(typeof(DefaultPartySizeLimitModel), "CalculateMobilePartyMemberSizeLimit")]
    class PartySizePatch
    {
        private static void Postfix(ref DefaultPartySizeLimitModel __instance, MobileParty party, StatExplainer explanation, ref int __result)
        {
            // Eligible heroes are roster heroes that are neither the player's hero nor the party
            // leader.
            int count = CountHeroesOtherThanLeader(party);

            if (count == 0) // no commanders to add
            {
                return;
            }

            // Sorted highest first, so index 0 is the strongest commander and the only entry when
            // count is 1.
            Tuple<Hero, int>[] commandAbilities = getCommandAblities(party);
            if (count == 1)
            {
                __result = __result + commandAbilities[0].Item2;
                explanation?.AddLine(commandAbilities[0].Item1.Name + " Commanding Right Flank", commandAbilities[0].Item2, StatExplainer.OperationType.Add);
            }
            else
            {
                // With two or more heroes only the top two count; e.g. scores 90, 70 and 60 add
                // 160, and 60 is dropped.
                __result = __result + commandAbilities[0].Item2;
                explanation?.AddLine(commandAbilities[0].Item1.Name + " Commanding Right Flank", commandAbilities[0].Item2, StatExplainer.OperationType.Add);
                __result = __result + commandAbilities[1].Item2;
                explanation?.AddLine(commandAbilities[1].Item1.Name + " Commanding Left Flank", commandAbilities[1].Item2, StatExplainer.OperationType.Add);
            }
        }

        private static Tuple<Hero, int>[] getCommandAblities(MobileParty party)
        {
            int counter = 0;
            // Sized with the same filter the loop uses, so counter ends exactly at the array
            // length.
            Tuple<Hero, int>[] commandAbilities = new Tuple<Hero, int>[CountHeroesOtherThanLeader(party)];
            foreach (TroopRosterElement member in party.MemberRoster)
            {
                if (member.Character.IsHero &&
                    member.Character.HeroObject != Hero.MainHero &&
                    party.Leader != member.Character)
                {
                    commandAbilities[counter] = getHeroCommandAbility(member.Character.HeroObject);
                    counter++;
                }
            }

            //sort tuples by abilities in descending order
            Array.Sort(commandAbilities, (a, b) => b.Item2 - a.Item2);

            return commandAbilities;
        }

        private static Tuple<Hero, int> getHeroCommandAbility(Hero hero)
        {
            // Each perk the hero holds adds its bonus, truncated to an int.
            int totalAbility = 20; //default value

            if (hero.GetPerkValue(DefaultPerks.OneHanded.Prestige))
                totalAbility += (int)DefaultPerks.OneHanded.Prestige.SecondaryBonus;

            if (hero.GetPerkValue(DefaultPerks.TwoHanded.Hope))
                totalAbility += (int)DefaultPerks.TwoHanded.Hope.SecondaryBonus;
                
            if (hero.GetPerkValue(DefaultPerks.Athletics.HavingGoing))
                totalAbility += (int)DefaultPerks.Athletics.HavingGoing.SecondaryBonus;

            if (hero.GetPerkValue(DefaultPerks.Bow.MerryMen))
                totalAbility += (int)DefaultPerks.Bow.MerryMen.PrimaryBonus;

            if (hero.GetPerkValue(DefaultPerks.Tactics.HordeLeader))
                totalAbility += (int)DefaultPerks.Tactics.HordeLeader.PrimaryBonus;

            if (hero.GetPerkValue(DefaultPerks.Scouting.MountedScouts))
                totalAbility += (int)DefaultPerks.Scouting.MountedScouts.SecondaryBonus;

            if (hero.GetPerkValue(DefaultPerks.Leadership.UpliftingSpirit))
                totalAbility += (int)DefaultPerks.Leadership.UpliftingSpirit.SecondaryBonus;

            // This perk and the next are checked on the clan leader, so every hero of that clan
            // gets them; e.g. three towns add three times the primary bonus.
            if (hero.Clan.Leader.GetPerkValue(DefaultPerks.Leadership.LeaderOfMasses)) // bonus for every town clan owns
                totalAbility += hero.Clan.Settlements.Count(x => x.IsTown) * (int)DefaultPerks.Leadership.LeaderOfMasses.PrimaryBonus;

            // Leadership 275 adds 25; anything at or below 250 adds 0.
            if (hero.Clan.Leader.GetPerkValue(DefaultPerks.Leadership.UltimateLeader)) //+1 for every point leader has over 250 leadership
                totalAbility += Math.Max(0, hero.Clan.Leader.GetSkillValue(DefaultSkills.Leadership) - 250);

            totalAbility += 15 * hero.Clan.Tier; // +15 for every tier clan is

            // Integer division truncates: steward 30 adds 7, so a perkless hero in a tier 2 clan
            // scores 20 + 30 + 7 = 57.
            totalAbility += hero.GetSkillValue(DefaultSkills.Steward) / 4; // +1 for every 4 steward

            return new Tuple<Hero, int>(hero, totalAbility);
        }

        /// <summary>
        /// Must keep the same filter as getCommandAblities, or that array would be too small, or
        /// would hold null entries that the sort comparer would dereference.
        /// </summary>
        private static int CountHeroesOtherThanLeader(MobileParty party)
        {
            int count = 0;
            foreach (TroopRosterElement member in party.MemberRoster)
            {
                if (member.Character.IsHero &&
                    member.Character.HeroObject != Hero.MainHero &&
                    party.Leader != member.Character)
                {
                    count++;
                }
            }
            return count;
        }
    }
}
