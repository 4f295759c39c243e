// Stand-in for a dropdown: a click on its button opens its panel, the next one closes it.
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.GauntletUI
{
    public class DropdownWidget : Widget
    {
        private ButtonWidget _button;

        private bool _isOpen;

        public DropdownWidget(UIContext context) : base(context)
        {
        }

        public ButtonWidget Button
        {
            get
            {
                return _button;
            }
            set
            {
                if (_button != value)
                {
                    _button?.ClickEventHandlers.Remove(OnButtonClick);
                    _button = value;
                    _button?.ClickEventHandlers.Add(OnButtonClick);
                    OnPropertyChanged(value);
                }
            }
        }

        /// <summary>
        /// Only the flag changes here. The library's dropdown also shows its list panel.
        /// </summary>
        protected virtual void OpenPanel()
        {
            _isOpen = true;
        }

        protected virtual void ClosePanel()
        {
            _isOpen = false;
        }

        private void OnButtonClick(Widget button)
        {
            if (_isOpen)
            {
                ClosePanel();
            }
            else
            {
                OpenPanel();
            }
        }
    }
}
