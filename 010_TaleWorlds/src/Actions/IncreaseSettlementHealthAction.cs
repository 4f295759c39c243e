/*
 * Raises a settlement's hit points by the given amount and clamps them to 1. Once they reach 1, it
 * refreshes the party visuals and returns a village that is not in its normal state to normal,
 * adding 20 militia.
 */
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;

namespace Actions
{
	public static class IncreaseSettlementHealthAction
	{
		private static void ApplyInternal(Settlement settlement, float percentage)
		{
			settlement.SettlementHitPoints += percentage;
			// Clamp to 1, e.g. 0.9 plus 0.3 stores 1 rather than 1.2.
			settlement.SettlementHitPoints = ((settlement.SettlementHitPoints > 1f) ? 1f : settlement.SettlementHitPoints);
			if (settlement.SettlementHitPoints >= 1f)
			{
				settlement.GetComponent<SettlementComponent>();
				settlement.Party.Visuals.RefreshLevelMask(settlement.Party);
				if (settlement.IsVillage && settlement.GetComponent<Village>().VillageState != Village.VillageStates.Normal)
				{
					ChangeVillageStateAction.ApplyBySettingToNormal(settlement);
					settlement.Militia += 20f;
				}
			}
		}

		public static void Apply(Settlement settlement, float percentage)
		{
			ApplyInternal(settlement, percentage);
		}
	}
}
