/*
 * Declares the mod's global MCM settings, which every patch reads through GlobalSettings.Instance
 * each time it runs. Five bool main toggles head their groups. The three total-level formula
 * groups feed SkillsRequiredForLevelPatch. The Learning Rate and Learning Limit groups feed the
 * two learning patches, which fall back to fixed vanilla weights when their toggle is off.
 * MaxLevel has no toggle and is checked on every SkillsRequiredForLevel call.
 */
using MCM.Abstractions.Attributes;
using MCM.Abstractions.Attributes.v2;
using MCM.Abstractions.Settings.Base.Global;

namespace CustomizableLevelingRate
{
    public class CustomizableLevelingRateSettings : AttributeGlobalSettings<CustomizableLevelingRateSettings>
    {
        /// <summary>
        /// Id and FolderName identify where MCM stores these values, and Format selects json for
        /// the saved file.
        /// </summary>
        public override string Id => "CustomizableLevelingRateSettings";
        public override string DisplayName => "Customizable Leveling Rate Settings";
        public override string FolderName => "CustomizableLevelingRateSettings";
        public override string Format => "json";

        /// <summary>
        /// IsMainToggle makes this bool the switch for its whole group in the MCM menu.
        /// </summary>
        [SettingPropertyBool("Linear Total Level Formula", HintText = "Changes total level formula to use a linear model: Base + level*increment", RequireRestart = true, Order = 1)]
        [SettingPropertyGroup("Linear Total Level", IsMainToggle = true)]
        public bool LinearTotalLevelEnabled { get; set; } = false;

        [SettingPropertyBool("Quadratic Total Level Formula (a*level^2 + b*level + c)", HintText = "Changes total level formula to use a Quadratic model: a * level^2 + b * level + c", RequireRestart = true, Order = 1)]
        [SettingPropertyGroup("Quadratic Total Level", IsMainToggle = true)]
        public bool QuadraticTotalLevelEnabled { get; set; } = false;

        /// <summary>
        /// Only one total-level formula takes effect. SkillsRequiredForLevelPatch tests linear,
        /// then quadratic, then exponential, so when several are enabled the earliest one wins.
        /// </summary>
        [SettingPropertyBool("Exponential Total Level Formula (a*b^level)", HintText = "Changes total level formula to use a exponential model: a*b^level", RequireRestart = true, Order = 1)]
        [SettingPropertyGroup("Exponential Total Level", IsMainToggle = true)]
        public bool ExponentialTotalLevelEnabled { get; set; } = false;

        /// <summary>
        /// While this is off, CalculateLearningRatePatch ignores the Learning Rate group and uses
        /// 0.4 per attribute point and 1.0 per focus point with no level term.
        /// </summary>
        [SettingPropertyBool("Modify Learning Rate Formula", HintText = "Changes formula for skill learning rate", RequireRestart = true, Order = 1)]
        [SettingPropertyGroup("Learning Rate", IsMainToggle = true)]
        public bool LearningRateEnabled { get; set; } = false;

        /// <summary>
        /// While this is off, CalculateLearningLimitPatch ignores the Learning Limit group and uses
        /// 10 per attribute point and 30 per focus point.
        /// </summary>
        [SettingPropertyBool("Modify Learning Limit Formula", HintText = "Changes formula for skill learning limit", RequireRestart = true, Order = 1)]
        [SettingPropertyGroup("Learning Limit", IsMainToggle = true)]
        public bool LearningLimitEnabled { get; set; } = false;

        /// <summary>
        /// The linear formula adds up per-level costs of Base + k*Increment for k from 0 to
        /// level-2. With the defaults, level 3 needs 6000*2 + 800*1 = 12800.
        /// </summary>
        [SettingPropertyInteger("Base", 100, 10000, "0", RequireRestart = false, HintText = "Base in : Base + level * increment", Order = 0)]
        [SettingPropertyGroup("Linear Total Level", GroupOrder = 0)]
        public int LinearBase { get; set; } = 6000;

        [SettingPropertyInteger("Increment", 100, 10000, "0", RequireRestart = false, HintText = "Increment in : Base + level * increment", Order = 1)]
        [SettingPropertyGroup("Linear Total Level", GroupOrder = 0)]
        public int LinearIncrement { get; set; } = 800;

        /// <summary>
        /// The quadratic result is c*(level-1) + b*((level-1)(level-2)/2) +
        /// a*((level-1)*level*level/3), using integer division. With the defaults, level 3 needs
        /// 2000 + 100 + 60 = 2160.
        /// </summary>
        [SettingPropertyInteger("a", 1, 100, "0", RequireRestart = false, HintText = "", Order = 0)]
        [SettingPropertyGroup("Quadratic Total Level", GroupOrder = 1)]
        public int QuadraticA { get; set; } = 10;

        [SettingPropertyInteger("b", 0, 1000, "0", RequireRestart = false, HintText = "", Order = 1)]
        [SettingPropertyGroup("Quadratic Total Level", GroupOrder = 1)]
        public int QuadraticB { get; set; } = 100;

        [SettingPropertyInteger("c", 0, 10000, "0", RequireRestart = false, HintText = "", Order = 2)]
        [SettingPropertyGroup("Quadratic Total Level", GroupOrder = 1)]
        public int QuadraticC { get; set; } = 1000;

        /// <summary>
        /// The exponential result is the geometric sum a*(1 - b^(level-1))/(1 - b), cast to int.
        /// With the defaults, level 3 needs 1000*(-0.44)/(-0.2) = 2200.
        /// </summary>
        [SettingPropertyInteger("a", 100, 10000, "0", RequireRestart = false, HintText = "", Order = 0)]
        [SettingPropertyGroup("Exponential Total Level", GroupOrder = 2)]
        public int ExponentialA { get; set; } = 1000;

        [SettingPropertyFloatingInteger("b", 1f, 5f, "0.00", RequireRestart = false, HintText = "", Order = 1)]
        [SettingPropertyGroup("Exponential Total Level", GroupOrder = 2)]
        public float ExponentialB { get; set; } = 1.2f;

        /// <summary>
        /// This value is multiplied by the focus value to form the focus factor in the customized
        /// learning rate.
        /// </summary>
        [SettingPropertyFloatingInteger("Learning Rate Per Focus Point", 0.0f, 5f, "0.00", RequireRestart = false, HintText = "Default is 1.0", Order = 0)]
        [SettingPropertyGroup("Learning Rate", GroupOrder = 3)]
        public float LearningRatePerFocusPoint { get; set; } = 1.0f;

        /// <summary>
        /// This value is multiplied by the raw attribute value, not the attribute value minus 1, to
        /// form the attribute factor.
        /// </summary>
        [SettingPropertyFloatingInteger("Learning Rate Per Attribute Point", 0.0f, 2f, "0.00", RequireRestart = false, HintText = "Default is 0.4", Order = 1)]
        [SettingPropertyGroup("Learning Rate", GroupOrder = 3)]
        public float LearningRatePerAttributePoint { get; set; } = 0.4f;

        /// <summary>
        /// This value is multiplied by character level. It is used only in the customized learning
        /// rate branch.
        /// </summary>
        [SettingPropertyFloatingInteger("Learning Rate Per Level", 0.0f, 1f, "0.00", RequireRestart = false, HintText = "Default is 0.0", Order = 2)]
        [SettingPropertyGroup("Learning Rate", GroupOrder = 3)]
        public float LearningRatePerLevel { get; set; } = 0.1f;

        /// <summary>
        /// Despite its label, this value is the learning-limit weight per focus point. Its default
        /// of 30 matches the fixed vanilla weight.
        /// </summary>
        [SettingPropertyInteger("Learning Rate Per Focus Point", 0, 100, "0.", RequireRestart = false, HintText = "Default is 30", Order = 0)]
        [SettingPropertyGroup("Learning Limit", GroupOrder = 4)]
        public int LearningLimitPerFocusPoint { get; set; } = 30;

        /// <summary>
        /// This value is the learning-limit weight per attribute point above 1. Its default of 10
        /// matches the fixed vanilla weight.
        /// </summary>
        [SettingPropertyInteger("Learning Rate Per Attribute Point", 0, 100, "0", RequireRestart = false, HintText = "Default is 10", Order = 1)]
        [SettingPropertyGroup("Learning Limit", GroupOrder = 4)]
        public int LearningLimitPerAttributePoint { get; set; } = 10;

        /// <summary>
        /// SkillsRequiredForLevelPatch returns 2147483646 once level+1 reaches this value. With 63,
        /// every level from 62 upward is effectively unreachable.
        /// </summary>
        [SettingPropertyInteger("Character Max Total Level", 1, 1024, "0.00", RequireRestart = false, HintText = "Default is 63", Order = 2)]
        [SettingPropertyGroup("Max Level", GroupOrder = 5)]
        public int MaxLevel { get; set; } = 63;
    }
}
