/*
 * Declares the mod's options, which MCM shows and saves as JSON in the named folder; the XP and
 * gold cost patches read their values through the shared global instance.
 */
using MCM.Abstractions.Attributes;
using MCM.Abstractions.Attributes.v2;
using MCM.Abstractions.Settings.Base.Global;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Library;

namespace RegimentOfRenown
{
    public class RegimentOfRenownSettings : AttributeGlobalSettings<RegimentOfRenownSettings>
    {
        public override string Id => "RegimentOfRenownSettings";
        public override string DisplayName => "Regiment Of Renown Settings";
        public override string FolderName => "RegimentOfRenownSettings";
        public override string Format => "json";

        [SettingPropertyInteger("Create Regiment Of Renown Cost", 1, 1000, "0", Order = 0, RequireRestart = false, HintText = "Cost in renown to create a Regiment Of Renown")]
        public int RegimentOfRenownCreateCost { get; set; } = 500;

        [SettingPropertyInteger("Upgrade Gear Regiment Of Renown Cost", 1, 1000, "0", Order = 0, RequireRestart = false, HintText = "Cost in renown to modify the gear of a Regiment Of Renown")]
        public int RegimentOfRenownUpgradeCost { get; set; } = 100;

        /// <summary>
        /// At the default 1000, a tier-3 target costs 3000 XP and a tier-5 target costs 5000.
        /// </summary>
        [SettingPropertyInteger("Upgrade XP for Regiment Of Renown", 1, 10000, "0", Order = 0, RequireRestart = false, HintText = "Cost is the ugraded unit's tier multipled by this number")]
        public int RegimentOfRenownUpgradeXPCostPerTier { get; set; } = 1000;

        /// <summary>
        /// The lower bound of 1 means the multiplier never cuts gold costs within the allowed
        /// range; the default 5 turns a 200-gold upgrade into 1000.
        /// </summary>
        [SettingPropertyFloatingInteger("Upgrade Gold Cost Multipler for Regiment Of Renown", 1f, 10000f, "0", Order = 0, RequireRestart = false, HintText = "Regiment Of Renown a multiple of this number more gold to upgrade than standard units")]
        public float RegimentOfRenownGoldMultiplierCost { get; set; } = 5f;
    }
}
