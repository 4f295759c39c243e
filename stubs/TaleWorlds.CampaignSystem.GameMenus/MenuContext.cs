// Stand-in for the open menu's context: the objects a repeatable option shows once each, the one
// whose option is being shown and the one picked.
using System.Collections.Generic;
using System.Linq;

namespace TaleWorlds.CampaignSystem.GameMenus
{
    public class MenuContext
    {
        public IReadOnlyList<object> RepeatObjectList { get; private set; } = new List<object>();

        internal object CurrentRepeatableObject { get; set; }

        internal object SelectedObject { get; set; }

        public void SetRepeatObjectList(IEnumerable<object> list)
        {
            RepeatObjectList = list.ToList();
        }

        public object GetCurrentRepeatableObject()
        {
            return CurrentRepeatableObject;
        }

        public object GetSelectedObject()
        {
            return SelectedObject;
        }
    }
}
