// Stand-in for the campaign's behaviour manager: it holds the behaviours and registers each one's
// events once.
using System.Collections.Generic;
using System.Linq;

namespace TaleWorlds.CampaignSystem
{
    public class CampaignBehaviorManager
    {
        private readonly List<CampaignBehaviorBase> _behaviors = new List<CampaignBehaviorBase>();

        private readonly HashSet<CampaignBehaviorBase> _registered = new HashSet<CampaignBehaviorBase>();

        public CampaignBehaviorManager(IEnumerable<CampaignBehaviorBase> inputComponents)
        {
            _behaviors.AddRange(inputComponents);
        }

        /// <summary>
        /// Adds the behaviours not held yet, then registers the events of each one not registered
        /// yet.
        /// </summary>
        public void InitializeCampaignBehaviors(IEnumerable<CampaignBehaviorBase> campaignBehaviors)
        {
            _behaviors.AddRange(campaignBehaviors.Where(behavior => !_behaviors.Contains(behavior)).ToList());
            foreach (CampaignBehaviorBase behavior in _behaviors.ToList())
            {
                if (_registered.Add(behavior))
                {
                    behavior.RegisterEvents();
                }
            }
        }

        internal IEnumerable<CampaignBehaviorBase> Behaviors
        {
            get { return _behaviors; }
        }

        public T GetBehavior<T>()
        {
            return _behaviors.OfType<T>().FirstOrDefault();
        }
    }
}
