// Stand-in for the explanation of a computed figure: one line per part of it, as a tooltip lists
// them.
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem
{
    public class StatExplainer
    {
        public enum OperationType
        {
            Base,
            Add,
            Multiply
        }

        public class ExplanationLine
        {
            public string Name { get; private set; }

            public float Number { get; private set; }

            public OperationType OperationType { get; private set; }

            public ExplanationLine(string name, float number, OperationType operationType)
            {
                Name = name;
                Number = number;
                OperationType = operationType;
            }
        }

        public List<ExplanationLine> Lines { get; } = new List<ExplanationLine>();

        public void AddLine(string name, float number, OperationType opType = OperationType.Add)
        {
            Lines.Add(new ExplanationLine(name, number, opType));
        }
    }
}
