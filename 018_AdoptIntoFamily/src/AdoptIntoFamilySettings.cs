/*
 * MCM global settings, stored as JSON, holding the two values that AdoptIntoFamilyBehavior applies
 * on each adoption.
 */
using MCM.Abstractions.Attributes;
using MCM.Abstractions.Attributes.v2;
using MCM.Abstractions.Settings.Base.Global;
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;

namespace AdoptIntoFamily
{
    public class AdoptIntoFamilySettings : AttributeGlobalSettings<AdoptIntoFamilySettings>
    {
        public override string Id { get => "AdoptIntoFamilySettings"; }
        public override string DisplayName => "Adopt Into Family Settings";
        public override string FolderName => "AdoptIntoFamilySettings";
        public override string Format => "json";

        /// <summary>
        /// Range 0–1000, default 100, subtracted from the player clan's renown.
        /// </summary>
        [SettingPropertyInteger("Renown Loss from Adoption", 0, 1000, "0", HintText = "Renown lost from adopting a companion into your family", Order = 0, RequireRestart = false)]
        public int RenownLoss { get; set; } = 100;

        /// <summary>
        /// Range 0–100, default 50, added to the player's relation with the adopted hero.
        /// </summary>
        [SettingPropertyInteger("Adoption Relation Gain", 0, 100, "0", HintText = "Relations Gained with newly adopted family member", Order = 0, RequireRestart = false)]
        public int RelationGain { get; set; } = 50;
    }
}
