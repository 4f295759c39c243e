// Stand-in for the game's cultural feats, registered in the object manager when a campaign's world
// is made; a feat's id is its name.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public static class DefaultFeats
    {
        private static readonly string[] FeatIds =
        {
            "AseraiDesertFeat", "AseraiTraderFeat", "BattanianForestFeat", "BattanianMilitiaFeat",
            "KhuzaitAnimalProductionFeat", "KhuzaitRecruitUpgradeFeat", "EmpireArmyInfluenceFeat",
            "EmpireWageFeat", "VlandianCastleVillageProductionFeat", "VlandianRenownMercenaryFeat",
            "SturgianArmyCohesionFeat", "SturgianRecruitUpgradeFeat", "AseraiNegativeWageFeat",
            "BattanianNegativeConstructionFeat", "KhuzaitNegativeTaxFeat",
            "EmpireNegativeHearthFeat", "VlandianNegativeInfluenceFeat",
            "SturgianNegativeDecisionPenaltyFeat"
        };

        public static class Cultural
        {
            public static FeatObject AseraiDesertFeat => Get("AseraiDesertFeat");
            public static FeatObject AseraiTraderFeat => Get("AseraiTraderFeat");
            public static FeatObject BattanianForestFeat => Get("BattanianForestFeat");
            public static FeatObject BattanianMilitiaFeat => Get("BattanianMilitiaFeat");
            public static FeatObject KhuzaitAnimalProductionFeat => Get("KhuzaitAnimalProductionFeat");
            public static FeatObject KhuzaitRecruitUpgradeFeat => Get("KhuzaitRecruitUpgradeFeat");
            public static FeatObject EmpireArmyInfluenceFeat => Get("EmpireArmyInfluenceFeat");
            public static FeatObject EmpireWageFeat => Get("EmpireWageFeat");
            public static FeatObject VlandianCastleVillageProductionFeat => Get("VlandianCastleVillageProductionFeat");
            public static FeatObject VlandianRenownMercenaryFeat => Get("VlandianRenownMercenaryFeat");
            public static FeatObject SturgianArmyCohesionFeat => Get("SturgianArmyCohesionFeat");
            public static FeatObject SturgianRecruitUpgradeFeat => Get("SturgianRecruitUpgradeFeat");
            public static FeatObject AseraiNegativeWageFeat => Get("AseraiNegativeWageFeat");
            public static FeatObject BattanianNegativeConstructionFeat => Get("BattanianNegativeConstructionFeat");
            public static FeatObject KhuzaitNegativeTaxFeat => Get("KhuzaitNegativeTaxFeat");
            public static FeatObject EmpireNegativeHearthFeat => Get("EmpireNegativeHearthFeat");
            public static FeatObject VlandianNegativeInfluenceFeat => Get("VlandianNegativeInfluenceFeat");
            public static FeatObject SturgianNegativeDecisionPenaltyFeat => Get("SturgianNegativeDecisionPenaltyFeat");
        }

        private static FeatObject Get(string id)
        {
            return MBObjectManager.Instance.GetObject<FeatObject>(id);
        }

        internal static void Register(MBObjectManager objectManager)
        {
            foreach (string featId in FeatIds)
            {
                // Each feat is made from its id alone in this stub, unlike the game's feats, which
                // also carry a description, a bonus and whether they help or hinder.
                objectManager.RegisterObject(new FeatObject(featId));
            }
        }
    }
}
