// Stand-in for a button: a brush widget that can be selected; a click runs its click handlers and
// selects or flips it.
using System;
using System.Collections.Generic;

namespace TaleWorlds.GauntletUI.BaseTypes
{
    public enum ButtonType
    {
        Normal,
        Toggle,
        Radio
    }

    public class ButtonWidget : BrushWidget
    {
        public ButtonWidget(UIContext context) : base(context)
        {
            EventFire += OnEventFire;
        }

        public ButtonType ButtonType { get => GetValue<ButtonType>(); set => SetValue(value); }

        public bool IsSelected { get => GetValue<bool>(); set => SetValue(value); }

        /// <summary>
        /// Run on each click before the button's selection changes.
        /// </summary>
        public List<Action<Widget>> ClickEventHandlers { get; } = new List<Action<Widget>>();

        /// <summary>
        /// A click (the host's "Click") runs the click handlers, then selects a radio button or
        /// flips a toggle button, before the click's other listeners hear it.
        /// </summary>
        private void OnEventFire(Widget widget, string eventName, object[] args)
        {
            if (eventName != "Click")
            {
                return;
            }
            foreach (Action<Widget> handler in ClickEventHandlers.ToArray())
            {
                handler(this);
            }
            if (ButtonType == ButtonType.Toggle)
            {
                IsSelected = !IsSelected;
            }
            else if (ButtonType == ButtonType.Radio)
            {
                IsSelected = true;
            }
        }
    }
}
