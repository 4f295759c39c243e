// Stand-in for the panel that lays its children out in a grid.
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.GauntletUI
{
    public class GridWidget : Widget
    {
        public GridWidget(UIContext context) : base(context)
        {
        }
    }
}
