/*
 * A selectable skin entry in the armory grid that shows purchase and equip state while selected
 * and reports clicks on it. The RefreshState override drives the overlay, the two icons and the
 * action text from IsSelected, IsPurchased and IsEquipped. While the widget is connected to the
 * root, a click handler is registered. It fires an "Action" event only if the entry is selected
 * when the handler runs. The panel widget filters entries by CategoryIndex and clears IsSelected
 * whenever the category changes.
 */
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.GauntletUI.ExtraWidgets;
using TaleWorlds.GauntletUI.PrefabSystem;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Lobby
{
    public class MultiplayerLobbyArmoryClassSkinItemWidget : ButtonWidget
    {
        private int _categoryIndex;
        private bool _isPurchased;
        private bool _isEquipped;
        private Widget _selectedOverlayWidget;
        private Widget _purchaseIcon;
        private Widget _equippedIcon;
        private TextWidget _actionTextWidget;
        private string _equipActionText;
        private string _equippedActionText;
        private string _purchaseActionText;

        public MultiplayerLobbyArmoryClassSkinItemWidget(UIContext context)
            : base(context)
        {
        }

        protected override void OnConnectedToRoot()
        {
            base.OnConnectedToRoot();
            // Delegates for the same method on the same instance compare equal, so this check
            // keeps a reconnection to the root from registering the handler a second time.
            if (!ClickEventHandlers.Contains(OnPreClick))
            {
                ClickEventHandlers.Add(OnPreClick);
            }
        }

        protected override void OnDisconnectedFromRoot()
        {
            base.OnDisconnectedFromRoot();
            // Removing the handler on disconnect stops a detached entry from firing Action, and
            // pairs with the registration above so each connection adds it once.
            if (ClickEventHandlers.Contains(OnPreClick))
            {
                ClickEventHandlers.Remove(OnPreClick);
            }
        }

        protected override void RefreshState()
        {
            // SelectedOverlayWidget is used in both branches, and the icons and text widget in the
            // selected one, all without null checks, so they must be bound before any refresh.
            base.RefreshState();
            // A selected entry shows the overlay and one state. Not purchased gives the purchase
            // icon and PurchaseActionText. Purchased and equipped gives the equipped icon and
            // EquippedActionText. Purchased but not equipped hides both icons and uses
            // EquipActionText.
            if (IsSelected)
            {
                SelectedOverlayWidget.IsVisible = true;
                PurchaseIcon.IsVisible = !IsPurchased;
                EquippedIcon.IsVisible = IsPurchased && IsEquipped;
                if (!IsPurchased)
                {
                    ActionTextWidget.Text = PurchaseActionText;
                }
                else
                {
                    ActionTextWidget.Text = IsEquipped ? EquippedActionText : EquipActionText;
                }
            }
            else
            {
                // Deselecting only hides the overlay; the icons and action text keep their last
                // values.
                SelectedOverlayWidget.IsVisible = false;
            }
        }

        private void OnPreClick(Widget widget)
        {
            // Whether a click acts depends on IsSelected at the moment this handler runs.
            if (IsSelected)
            {
                EventFired("Action");
            }
        }

        /// <summary>
        /// The panel widget compares this with the selected category's CategoryIndex to decide
        /// whether the entry is shown.
        /// </summary>
        [DataSourceProperty]
        public int CategoryIndex
        {
            get => _categoryIndex;
            set
            {
                if (value != _categoryIndex)
                {
                    _categoryIndex = value;
                    OnPropertyChanged(value, nameof(CategoryIndex));
                }
            }
        }

        /// <summary>
        /// Setting this or IsEquipped only stores and announces the value; the icons and action
        /// text follow on the next RefreshState.
        /// </summary>
        [DataSourceProperty]
        public bool IsPurchased
        {
            get => _isPurchased;
            set
            {
                if (value != _isPurchased)
                {
                    _isPurchased = value;
                    OnPropertyChanged(value, nameof(IsPurchased));
                }
            }
        }

        [DataSourceProperty]
        public bool IsEquipped
        {
            get => _isEquipped;
            set
            {
                if (value != _isEquipped)
                {
                    _isEquipped = value;
                    OnPropertyChanged(value, nameof(IsEquipped));
                }
            }
        }

        [DataSourceProperty]
        public Widget SelectedOverlayWidget
        {
            get => _selectedOverlayWidget;
            set
            {
                if (value != _selectedOverlayWidget)
                {
                    _selectedOverlayWidget = value;
                    OnPropertyChanged(value, nameof(SelectedOverlayWidget));
                }
            }
        }

        [DataSourceProperty]
        public Widget PurchaseIcon
        {
            get => _purchaseIcon;
            set
            {
                if (value != _purchaseIcon)
                {
                    _purchaseIcon = value;
                    OnPropertyChanged(value, nameof(PurchaseIcon));
                }
            }
        }

        [DataSourceProperty]
        public Widget EquippedIcon
        {
            get => _equippedIcon;
            set
            {
                if (value != _equippedIcon)
                {
                    _equippedIcon = value;
                    OnPropertyChanged(value, nameof(EquippedIcon));
                }
            }
        }

        [DataSourceProperty]
        public TextWidget ActionTextWidget
        {
            get => _actionTextWidget;
            set
            {
                if (value != _actionTextWidget)
                {
                    _actionTextWidget = value;
                    OnPropertyChanged(value, nameof(ActionTextWidget));
                }
            }
        }

        [DataSourceProperty]
        public string EquipActionText
        {
            get => _equipActionText;
            set
            {
                if (value != _equipActionText)
                {
                    _equipActionText = value;
                    OnPropertyChanged(value, nameof(EquipActionText));
                }
            }
        }

        [DataSourceProperty]
        public string EquippedActionText
        {
            get => _equippedActionText;
            set
            {
                if (value != _equippedActionText)
                {
                    _equippedActionText = value;
                    OnPropertyChanged(value, nameof(EquippedActionText));
                }
            }
        }

        [DataSourceProperty]
        public string PurchaseActionText
        {
            get => _purchaseActionText;
            set
            {
                if (value != _purchaseActionText)
                {
                    _purchaseActionText = value;
                    OnPropertyChanged(value, nameof(PurchaseActionText));
                }
            }
        }
    }
}
