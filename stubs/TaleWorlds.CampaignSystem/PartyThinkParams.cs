// Stand-in for what a party weighs when it chooses what to do next: the score of each choice.
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem
{
    public class PartyThinkParams
    {
        public Dictionary<AIBehaviorTuple, float> AIBehaviorScores { get; } = new Dictionary<AIBehaviorTuple, float>();
    }
}
