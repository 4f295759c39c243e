/*
 * Drives lobby widgets the way the UI host does. It builds them on one UIContext, attaches them
 * under its root, fires Click events, sets bound properties and runs frames with UIContext.Update,
 * then checks visibility, selection, texts and sprites. Some effects show at once on a property
 * set or child change, as with the category icon, the dropdown, the recent-games hint and the
 * string visibility widgets. The skin item's overlay, icons and action text only follow after an
 * Update.
 */
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Lobby;
using TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Lobby.Matchmaking;
using Xunit;

namespace Tests.UI
{
    /// <summary>
    /// The lobby widgets (033) on the UI framework, driven as the host does: widgets put under the
    /// context's root, clicks ("Click"), frames (UIContext.Update).
    /// </summary>
    public class LobbyWidgetTests
    {
        /// <summary>
        /// An instance field, and xUnit makes a new test-class instance per test, so each test gets
        /// its own context and root.
        /// </summary>
        private readonly UIContext _context = new UIContext();

        private MultiplayerLobbyArmoryClassSkinItemWidget Item(int categoryIndex)
        {
            // CategoryIndex is what the skin panel filters on. With the All category at index 0
            // both test items show; with the Capes category at index 2 only the item with index 2
            // shows.
            return new MultiplayerLobbyArmoryClassSkinItemWidget(_context)
            {
                CategoryIndex = categoryIndex,
                ButtonType = ButtonType.Radio,
                SelectedOverlayWidget = new Widget(_context),
                PurchaseIcon = new Widget(_context),
                EquippedIcon = new Widget(_context),
                ActionTextWidget = new TextWidget(_context),
                PurchaseActionText = "Buy",
                EquipActionText = "Equip",
                EquippedActionText = "Equipped"
            };
        }

        [Fact]
        public void SkinCategoryPicksItsIconAndFiltersTheItems()
        {
            Widget icon = new Widget(_context);
            MultiplayerLobbyArmoryClassSkinCategoryWidget all = new MultiplayerLobbyArmoryClassSkinCategoryWidget(_context) { CategoryName = "All", CategoryIndex = 0, IconWidget = icon, CategoryType = "All" };
            Assert.Equal(@"MPLobby\Armory\SkinCategories\All", icon.Sprite.Name);
            // The All widget gets IconWidget before CategoryType, while Capes gets CategoryType
            // first. Both pick the right sprite, so the order of the two sets doesn't matter.
            MultiplayerLobbyArmoryClassSkinCategoryWidget capes = new MultiplayerLobbyArmoryClassSkinCategoryWidget(_context) { CategoryName = "Capes", CategoryIndex = 2, CategoryType = "Cape" };
            capes.IconWidget = new Widget(_context);
            Assert.Equal(@"MPLobby\Armory\SkinCategories\Cape", capes.IconWidget.Sprite.Name);

            ListPanel categories = new ListPanel(_context);
            categories.AddChild(all);
            categories.AddChild(capes);
            GridWidget items = new GridWidget(_context);
            MultiplayerLobbyArmoryClassSkinItemWidget helmet = Item(1);
            MultiplayerLobbyArmoryClassSkinItemWidget cape = Item(2);
            items.AddChild(helmet);
            items.AddChild(cape);
            MultiplayerLobbyArmoryClassSkinPanelWidget panel = new MultiplayerLobbyArmoryClassSkinPanelWidget(_context) { CategoryContainer = categories, ItemContainer = items, CategoryNameTextWidget = new TextWidget(_context) };
            panel.AddChild(categories);
            panel.AddChild(items);
            // Selected before the panel reaches the root, so the check below can show that
            // attaching clears the selection.
            helmet.IsSelected = true;

            // Attaching the panel sets it up: the first category is chosen, its name shown in
            // lower case, every item shown and the selection cleared.
            _context.Root.AddChild(panel);
            Assert.Equal("all", panel.CategoryNameTextWidget.Text);
            Assert.True(helmet.IsVisible && cape.IsVisible);
            Assert.False(helmet.IsSelected);

            // The click selects the cape. IntValue 1 then picks the container's second child,
            // Capes, whose CategoryIndex 2 hides the helmet at 1, and the category change clears
            // the selection again.
            cape.EventFired("Click");
            categories.IntValue = 1;
            Assert.Equal("capes", panel.CategoryNameTextWidget.Text);
            Assert.False(helmet.IsVisible);
            Assert.True(cape.IsVisible);
            Assert.False(cape.IsSelected);

            // Refreshing returns the panel to the All category and shows the filtered-out helmet
            // again.
            panel.IsRefreshed = true;
            Assert.Equal("all", panel.CategoryNameTextWidget.Text);
            Assert.True(helmet.IsVisible);
        }

        [Fact]
        public void SkinItemFiresActionWhenClickedAgainWhileSelected()
        {
            MultiplayerLobbyArmoryClassSkinItemWidget item = Item(1);
            int actions = 0;
            item.EventFire += (widget, eventName, args) => actions += eventName == "Action" ? 1 : 0;
            // Added, removed and added again: the item still reacts after being reattached.
            _context.Root.AddChild(item);
            _context.Root.RemoveChild(item);
            _context.Root.AddChild(item);

            // The first click only selects; Action comes from a click on an item already selected.
            item.EventFired("Click");
            Assert.True(item.IsSelected);
            Assert.Equal(0, actions);
            // Each state change below is followed by an Update before its asserts, since the
            // overlay, icons and text are refreshed on the frame.
            _context.Update(0.016f);
            Assert.True(item.SelectedOverlayWidget.IsVisible && item.PurchaseIcon.IsVisible);
            Assert.Equal("Buy", item.ActionTextWidget.Text);

            item.EventFired("Click");
            Assert.Equal(1, actions);
            item.IsPurchased = true;
            _context.Update(0.016f);
            // The text steps from Buy to Equip to Equipped as IsPurchased and then IsEquipped are
            // set. Once equipped, the equipped icon replaces the purchase icon.
            Assert.Equal("Equip", item.ActionTextWidget.Text);
            item.IsEquipped = true;
            _context.Update(0.016f);
            Assert.True(item.EquippedIcon.IsVisible);
            Assert.False(item.PurchaseIcon.IsVisible);
            Assert.Equal("Equipped", item.ActionTextWidget.Text);
            item.IsSelected = false;
            _context.Update(0.016f);
            Assert.False(item.SelectedOverlayWidget.IsVisible);

            // Once detached from the root, a click on a selected item raises no Action, so the
            // count stays at 1.
            _context.Root.RemoveChild(item);
            item.IsSelected = true;
            item.EventFired("Click");
            Assert.Equal(1, actions);
        }

        [Fact]
        public void RecentGamesShowTheHintOnAnEmptyList()
        {
            Widget hint = new Widget(_context);
            ListPanel games = new ListPanel(_context);
            // The hint is shown exactly when the bound list panel has no children, and it follows
            // each add and remove.
            MultiplayerLobbyRecentGamesWidget recent = new MultiplayerLobbyRecentGamesWidget(_context) { EmptyListIndicator = hint, ItemsListPanel = games };
            Widget game = new Widget(_context);

            games.AddChild(game);
            Assert.False(hint.IsVisible);
            games.RemoveChild(game);
            Assert.True(hint.IsVisible);

            // After ItemsListPanel is replaced, the old panel no longer drives the hint: adding to
            // it leaves the hint shown for the new, empty panel.
            recent.ItemsListPanel = new ListPanel(_context);
            games.AddChild(game);
            Assert.True(hint.IsVisible);
        }

        [Fact]
        public void RegionDropdownOpensAndClosesItsPanel()
        {
            ButtonWidget button = new ButtonWidget(_context);
            // The region list starts hidden; each click toggles both its visibility and the
            // button's selection.
            Widget regions = new Widget(_context) { IsVisible = false };
            MultiplayerLobbyMatchmakingRegionDropdownWidget dropdown = new MultiplayerLobbyMatchmakingRegionDropdownWidget(_context) { Button = button, ListPanelContainer = regions };

            button.EventFired("Click");
            Assert.True(regions.IsVisible);
            Assert.True(button.IsSelected);
            button.EventFired("Click");
            Assert.False(regions.IsVisible);
            Assert.False(button.IsSelected);
        }

        [Fact]
        public void StringBasedVisibilityFollowsItsWatchType()
        {
            // Equal shows the widget when the two strings match and NotEqual when they differ, and
            // visibility updates on each string set.
            StringBasedVisibilityWidget equal = new StringBasedVisibilityWidget(_context) { WatchType = StringBasedVisibilityWidget.WatchTypes.Equal };
            StringBasedVisibilityWidget notEqual = new StringBasedVisibilityWidget(_context) { WatchType = StringBasedVisibilityWidget.WatchTypes.NotEqual };
            foreach (StringBasedVisibilityWidget widget in new[] { equal, notEqual })
            {
                widget.FirstString = "";
                widget.SecondString = "eu";
            }
            Assert.False(equal.IsVisible);
            Assert.True(notEqual.IsVisible);

            equal.FirstString = "eu";
            notEqual.FirstString = "eu";
            Assert.True(equal.IsVisible);
            Assert.False(notEqual.IsVisible);

            // SecondString goes null first, which briefly makes the strings differ; with both null
            // they count as equal, so Equal ends up visible.
            equal.SecondString = null;
            equal.FirstString = null;
            Assert.True(equal.IsVisible);
        }
    }
}
