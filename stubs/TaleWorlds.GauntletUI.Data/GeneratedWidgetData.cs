// Stand-in for the component a generated list item's widget carries: the list item it shows.
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.GauntletUI.Data
{
    public class GeneratedWidgetData : WidgetComponent
    {
        public object Data { get; set; }

        public GeneratedWidgetData(Widget target) : base(target)
        {
        }
    }
}
