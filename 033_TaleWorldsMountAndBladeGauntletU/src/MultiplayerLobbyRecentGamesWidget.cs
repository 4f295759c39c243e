/*
 * Sets EmptyListIndicator visible when ItemsListPanel has no children, and rechecks this each time
 * the list panel fires any event. The event name and parameters are ignored. Until the panel fires
 * an event, the indicator keeps whatever visibility it already had.
 */
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Lobby
{
    public class MultiplayerLobbyRecentGamesWidget : Widget
    {
        private Widget _emptyListIndicator;
        private ListPanel _itemsListPanel;

        public MultiplayerLobbyRecentGamesWidget(UIContext context) : base(context)
        {
        }

        private void ItemsListPanelOnEventFire(Widget owner, string eventName, object[] parameters)
        {
            // EmptyListIndicator is used without a null check, so it must be bound before the list
            // panel fires events.
            var count = ItemsListPanel.ChildCount;
            EmptyListIndicator.IsVisible = count == 0;
        }

        [Editor(false)]
        public Widget EmptyListIndicator
        {
            get => _emptyListIndicator;
            set
            {
                if (_emptyListIndicator != value)
                {
                    _emptyListIndicator = value;
                    OnPropertyChanged(value, "EmptyListIndicator");
                }
            }
        }

        [Editor(false)]
        public ListPanel ItemsListPanel
        {
            get => _itemsListPanel;
            set
            {
                if (_itemsListPanel != value)
                {
                    // The handler moves from the old panel to the new one, so only the current
                    // panel updates the indicator.
                    if (_itemsListPanel != null)
                    {
                        _itemsListPanel.EventFire -= ItemsListPanelOnEventFire;
                    }

                    _itemsListPanel = value;

                    if (_itemsListPanel != null)
                    {
                        _itemsListPanel.EventFire += ItemsListPanelOnEventFire;
                    }

                    OnPropertyChanged(value, "ItemsListPanel");
                }
            }
        }
    }
}
