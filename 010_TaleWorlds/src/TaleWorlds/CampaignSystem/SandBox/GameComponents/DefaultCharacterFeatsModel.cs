/*
 * Maps each of six culture string ids to fixed feat lists taken from DefaultFeats.Cultural, with
 * two positive feats and one negative feat per culture. GetCulturalFeats picks one of the two
 * lists according to positiveFeats. GetAllFeatsForCulture returns the positive list with the
 * negative list appended. Any other culture id gives empty lists, and each call builds new lists,
 * so callers may change them freely.
 */
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents
{
	public class DefaultCharacterFeatsModel : CharacterFeatsModel
	{
		public override List<FeatObject> GetAllFeatsForCulture(CultureObject culture)
		{
			// The positive list is freshly built, so appending to it is harmless; for aserai the
			// result is desert feat, trader feat, then negative wage feat.
			List<FeatObject> positiveCulturalEffects = GetPositiveCulturalEffects(culture);
			positiveCulturalEffects.AddRange(GetNegativeCulturalEffects(culture));
			return positiveCulturalEffects;
		}

		public override List<FeatObject> GetCulturalFeats(CultureObject culture, bool positiveFeats = true)
		{
			return (positiveFeats ? GetPositiveCulturalEffects(culture) : GetNegativeCulturalEffects(culture)) ?? new List<FeatObject>();
		}

		private List<FeatObject> GetPositiveCulturalEffects(CultureObject culture)
		{
			// Matching is exact and case-sensitive on the string id, so an id such as "Aserai"
			// falls through to the empty default.
			switch (culture.StringId)
			{
			case "aserai":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.AseraiDesertFeat,
					DefaultFeats.Cultural.AseraiTraderFeat
				};
			case "battania":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.BattanianForestFeat,
					DefaultFeats.Cultural.BattanianMilitiaFeat
				};
			case "khuzait":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.KhuzaitAnimalProductionFeat,
					DefaultFeats.Cultural.KhuzaitRecruitUpgradeFeat
				};
			case "empire":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.EmpireArmyInfluenceFeat,
					DefaultFeats.Cultural.EmpireWageFeat
				};
			case "vlandia":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.VlandianCastleVillageProductionFeat,
					DefaultFeats.Cultural.VlandianRenownMercenaryFeat
				};
			case "sturgia":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.SturgianArmyCohesionFeat,
					DefaultFeats.Cultural.SturgianRecruitUpgradeFeat
				};
			default:
				return new List<FeatObject>();
			}
		}

		/// <summary>
		/// Each known culture has exactly one negative feat here, so the combined list from
		/// GetAllFeatsForCulture holds three feats.
		/// </summary>
		private List<FeatObject> GetNegativeCulturalEffects(CultureObject culture)
		{
			switch (culture.StringId)
			{
			case "aserai":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.AseraiNegativeWageFeat
				};
			case "battania":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.BattanianNegativeConstructionFeat
				};
			case "khuzait":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.KhuzaitNegativeTaxFeat
				};
			case "empire":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.EmpireNegativeHearthFeat
				};
			case "vlandia":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.VlandianNegativeInfluenceFeat
				};
			case "sturgia":
				return new List<FeatObject>
				{
					DefaultFeats.Cultural.SturgianNegativeDecisionPenaltyFeat
				};
			default:
				return new List<FeatObject>();
			}
		}
	}
}
