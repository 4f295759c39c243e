// Stand-in for a panel that stacks its children with a layout method.
using System;
using System.Collections.Generic;
using TaleWorlds.GauntletUI.Layout;

namespace TaleWorlds.GauntletUI.BaseTypes
{
    public class ListPanel : Widget
    {
        public ListPanel(UIContext context) : base(context)
        {
        }

        public StackLayout StackLayout { get; } = new StackLayout();

        /// <summary>
        /// The index of the selected child of a panel used as a selector; each set tells the
        /// select handlers, also when that child was selected already.
        /// </summary>
        public int IntValue
        {
            get => GetValue(-1);
            set
            {
                SetValue(value, -1);
                foreach (Action<Widget> handler in SelectEventHandlers.ToArray())
                {
                    handler(this);
                }
            }
        }

        public List<Action<Widget>> SelectEventHandlers { get; } = new List<Action<Widget>>();
    }
}
