/*
 * Default volunteer rules. The daily production chance for a slot falls with the slot index and
 * rises slightly when the hero's current faction has few fiefs. Perks and policies then scale that
 * chance. A notable offers the culture's basic troop, or the elite basic troop in a castle-bound
 * village. Only listed occupations may hold recruits.
 */
using System;
using System.Linq;
using Helpers;
using TaleWorlds.CampaignSystem.CharacterDevelopment;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using TaleWorlds.CampaignSystem.GameComponents;
using TaleWorlds.CampaignSystem.Party;
using TaleWorlds.CampaignSystem.Roster;
using TaleWorlds.CampaignSystem.Settlements;
using TaleWorlds.Core;
using TaleWorlds.Library;
using MathF = TaleWorlds.Library.MathF;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem.GameComponents
{
    public class DefaultVolunteerProductionModel : VolunteerProductionModel
    {
        public override float GetDailyVolunteerProductionProbability(Hero hero, int index, Settlement settlement)
        {
            float productionBase = 0.7f;
            int fiefScore = 0;
            // A hero in no settlement has no fiefs to score.
            foreach (Town town in hero.CurrentSettlement?.MapFaction.Fiefs ?? new Town[0])
            {
                // A town scores 1, 2 or 3 by prosperity (below 3000, below 6000, otherwise) plus
                // its village count; a non-town fief scores only its villages. For example, a town
                // with 4000 prosperity and 3 villages adds 5.
                fiefScore += (town.IsTown ? (((town.Settlement.Prosperity < 3000f) ? 1 : ((town.Settlement.Prosperity < 6000f) ? 2 : 3)) + town.Villages.Count<Village>()) : town.Villages.Count<Village>());
            }
            // The score is squared relative to 46. A score of 23 gives 0.25, which raises the base
            // by 0.15 to 0.85; a score of 46 or more adds nothing.
            float fiefScoreFactor = (fiefScore < 46) ? ((float)fiefScore / 46f * ((float)fiefScore / 46f)) : 1f;
            productionBase += ((hero.CurrentSettlement != null && fiefScoreFactor < 1f) ? ((1f - fiefScoreFactor) * 0.2f) : 0f);
            // Slot index i uses the base raised to i+1. With a base of 0.7, index 2 gives 0.343 ×
            // 0.75 ≈ 0.257.
            float numberValue = 0.75f * MathF.Clamp(MathF.Pow(productionBase, (float)(index + 1)), 0f, 1f);
            ExplainedNumber explainedNumber = new ExplainedNumber(numberValue, false, null);
            if (hero.Clan != null && hero.Clan.Kingdom != null && hero.Clan.Kingdom.ActivePolicies.Contains(DefaultPolicies.Cantons))
            {
                explainedNumber.AddFactor(0.2f, null);
            }
            // For a mounted volunteer, the perk is checked on the settlement's town, or on a
            // village's trade-bound town.
            if (hero.VolunteerTypes[index] != null && hero.VolunteerTypes[index].IsMounted && PerkHelper.GetPerkValueForTown(DefaultPerks.Riding.CavalryTactics, settlement.IsTown ? settlement.Town : settlement.Village.TradeBound.Town))
            {
                explainedNumber.AddFactor(DefaultPerks.Riding.CavalryTactics.PrimaryBonus * 0.01f, null);
            }
            return explainedNumber.ResultNumber;
        }

        public override CharacterObject GetBasicVolunteer(Hero sellerHero)
        {
            // A rural notable whose village is bound to a castle offers the elite basic troop.
            if (sellerHero.IsRuralNotable && sellerHero.CurrentSettlement.Village.Bound.IsCastle)
            {
                return sellerHero.Culture.EliteBasicTroop;
            }
            return sellerHero.Culture.BasicTroop;
        }

        public override bool CanHaveRecruits(Hero hero)
        {
            Occupation occupation = hero.Occupation;
            return occupation == Occupation.Mercenary || occupation == Occupation.GangLeader || occupation == Occupation.Artisan || occupation == Occupation.Merchant || occupation == Occupation.Preacher || occupation == Occupation.Headman || occupation == Occupation.RuralNotable;
        }
    }
}
