/*
 * A region dropdown that also shows or hides a separate ListPanelContainer and keeps Button's
 * IsSelected in step with the panel being open. Opening calls the base first and then shows the
 * container. Closing hides it and clears the button's selection before calling the base.
 * ListPanelContainer may be null, while Button is dereferenced directly.
 */
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Lobby
{
    public class MultiplayerLobbyMatchmakingRegionDropdownWidget : DropdownWidget
    {
        private Widget _listPanelContainer;

        public MultiplayerLobbyMatchmakingRegionDropdownWidget(UIContext context) : base(context)
        {
        }

        protected override void OpenPanel()
        {
            base.OpenPanel();
            if (ListPanelContainer != null)
            {
                ListPanelContainer.IsVisible = true;
            }

            Button.IsSelected = true;
        }

        protected override void ClosePanel()
        {
            if (ListPanelContainer != null)
            {
                ListPanelContainer.IsVisible = false;
            }

            Button.IsSelected = false;
            base.ClosePanel();
        }

        [Editor(false)]
        public Widget ListPanelContainer
        {
            get => _listPanelContainer;
            set
            {
                if (_listPanelContainer != value)
                {
                    _listPanelContainer = value;
                    OnPropertyChanged(value, "ListPanelContainer");
                }
            }
        }
    }
}
