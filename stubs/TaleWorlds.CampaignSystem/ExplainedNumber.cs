// Stand-in for a figure computed from parts: (base + values added) × (1 + factors added), kept at
// or above its minimum; each part is written to the explainer, when there is one.
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem
{
    public struct ExplainedNumber
    {
        private readonly StatExplainer _explainer;

        private float _sumOfValues;

        private float _sumOfFactors;

        private float? _limitMinValue;

        public float BaseNumber { get; private set; }

        public float ResultNumber
        {
            get
            {
                float result = (BaseNumber + _sumOfValues) * (1f + _sumOfFactors);
                return _limitMinValue.HasValue && result < _limitMinValue.Value ? _limitMinValue.Value : result;
            }
        }

        public ExplainedNumber(float baseNumber = 0f, StatExplainer explainer = null, TextObject baseText = null)
        {
            BaseNumber = baseNumber;
            _explainer = explainer;
            _sumOfValues = 0f;
            _sumOfFactors = 0f;
            _limitMinValue = null;
            _explainer?.AddLine((baseText ?? new TextObject("Base")).ToString(), baseNumber, StatExplainer.OperationType.Base);
        }

        /// <summary>
        /// With includeDescriptions, the parts are written to an explainer of the number's own.
        /// </summary>
        public ExplainedNumber(float baseNumber, bool includeDescriptions, TextObject baseText)
            : this(baseNumber, includeDescriptions ? new StatExplainer() : null, baseText)
        {
        }

        public void Add(float value, TextObject description = null, TextObject variable = null)
        {
            _sumOfValues += value;
            _explainer?.AddLine(description?.ToString(), value, StatExplainer.OperationType.Add);
        }

        public void AddFactor(float value, TextObject description = null)
        {
            _sumOfFactors += value;
            _explainer?.AddLine(description?.ToString(), value, StatExplainer.OperationType.Multiply);
        }

        public void LimitMin(float minValue)
        {
            _limitMinValue = minValue;
        }
    }
}
