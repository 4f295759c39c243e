// Stand-in for a component a widget carries beside its children.
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.GauntletUI
{
    public class WidgetComponent
    {
        public Widget Target { get; private set; }

        protected WidgetComponent(Widget target)
        {
            Target = target;
        }
    }
}
