/*
 * Links a list of skin categories to a grid of skin entries. Selecting a category in
 * CategoryContainer, whose IntValue is the selected child index, runs CategorySelectionChanged.
 * That shows the category's lowercased name and filters the grid by category index. Connecting to
 * the root, and each change of IsRefreshed to true, set the selection back to index 0.
 */
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.GauntletUI.PrefabSystem;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Lobby
{
    public class MultiplayerLobbyArmoryClassSkinPanelWidget : Widget
    {
        private ListPanel _categoryContainer;
        private GridWidget _itemContainer;
        private TextWidget _categoryNameTextWidget;
        private bool _isRefreshed;

        public MultiplayerLobbyArmoryClassSkinPanelWidget(UIContext context)
            : base(context)
        {
        }

        protected override void OnConnectedToRoot()
        {
            base.OnConnectedToRoot();
            CategoryContainer.IntValue = 0;
        }

        private void HandleRefresh()
        {
            CategoryContainer.IntValue = 0;
        }

        private void CategorySelectionChanged(Widget child)
        {
            // A negative index means no category is selected, so the grid and name are left as
            // they are.
            if (CategoryContainer.IntValue < 0)
            {
                return;
            }

            // Every child of CategoryContainer must be a category widget and every child of
            // ItemContainer a skin entry; other types fail these casts.
            var categoryWidget = (MultiplayerLobbyArmoryClassSkinCategoryWidget)CategoryContainer.GetChild(CategoryContainer.IntValue);
            CategoryNameTextWidget.Text = categoryWidget.CategoryName.ToLower();
            var selectedCategoryIndex = categoryWidget.CategoryIndex;
            for (var i = 0; i < ItemContainer.ChildCount; i++)
            {
                var itemWidget = (MultiplayerLobbyArmoryClassSkinItemWidget)ItemContainer.GetChild(i);
                // Index 0 shows every entry; any other value shows only matching entries, e.g.
                // selected index 2 keeps entries with CategoryIndex 2 and hides those with 1 or 3.
                itemWidget.IsVisible = selectedCategoryIndex == 0 || itemWidget.CategoryIndex == selectedCategoryIndex;
                // Clearing selection on every entry means no selection carries over into the newly
                // filtered grid.
                itemWidget.IsSelected = false;
            }
        }

        [DataSourceProperty]
        public ListPanel CategoryContainer
        {
            get => _categoryContainer;
            set
            {
                if (value != _categoryContainer)
                {
                    // The handler moves from the old container to the new one, so a replaced
                    // container no longer drives this panel; null on either side is allowed.
                    _categoryContainer?.SelectEventHandlers.Remove(CategorySelectionChanged);
                    _categoryContainer = value;
                    _categoryContainer?.SelectEventHandlers.Add(CategorySelectionChanged);
                    OnPropertyChanged(value, nameof(CategoryContainer));
                }
            }
        }

        [DataSourceProperty]
        public GridWidget ItemContainer
        {
            get => _itemContainer;
            set
            {
                if (value != _itemContainer)
                {
                    _itemContainer = value;
                    OnPropertyChanged(value, nameof(ItemContainer));
                }
            }
        }

        [DataSourceProperty]
        public TextWidget CategoryNameTextWidget
        {
            get => _categoryNameTextWidget;
            set
            {
                if (value != _categoryNameTextWidget)
                {
                    _categoryNameTextWidget = value;
                    OnPropertyChanged(value, nameof(CategoryNameTextWidget));
                }
            }
        }

        [DataSourceProperty]
        public bool IsRefreshed
        {
            get => _isRefreshed;
            set
            {
                if (value != _isRefreshed)
                {
                    _isRefreshed = value;
                    OnPropertyChanged(value, nameof(IsRefreshed));
                    // Only a change to true resets the selection, so the binding has to set it
                    // back to false before it can trigger again.
                    if (_isRefreshed)
                    {
                        HandleRefresh();
                    }
                }
            }
        }
    }
}
