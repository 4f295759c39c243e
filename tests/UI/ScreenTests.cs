using System.Collections.Generic;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.Library;
using TaleWorlds.Core.ViewModelCollection.Generic;
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Core.ViewModelCollection.Selector;
using TaleWorlds.MountAndBlade.ViewModelCollection;
using TaleWorlds.MountAndBlade.ViewModelCollection.Credits;
using TaleWorlds.MountAndBlade.ViewModelCollection.EscapeMenu;
using TaleWorlds.MountAndBlade.ViewModelCollection.FaceGenerator;
using TaleWorlds.MountAndBlade.ViewModelCollection.HUD;
using TaleWorlds.MountAndBlade.ViewModelCollection.HUD.DamageFeed;
using TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed;
using TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.General;
using TaleWorlds.MountAndBlade.ViewModelCollection.InitialMenu;
using TaleWorlds.MountAndBlade.ViewModelCollection.Inquiries;
using TaleWorlds.MountAndBlade.ViewModelCollection.Order;
using Xunit;

namespace Tests.UI
{
    /// <summary>
    /// The single player screens of part 016, each opened through a layer with a view model
    /// holding two list items.
    /// </summary>
    public class ScreenTests
    {
        [Fact]
        public void InitialScreenShowsItsOptionsAndRunsTheClickedOne()
        {
            bool chosen = false;
            InitialMenuVM vm = new InitialMenuVM { ProfileName = "Player" };
            vm.MenuOptions.Add(new InitialMenuOptionVM("Credits", null));
            vm.MenuOptions.Add(new InitialMenuOptionVM("Campaign", () => chosen = true));

            Movies.Check("InitialScreen", vm, vm, "ProfileName", vm.MenuOptions, () => new InitialMenuOptionVM("Exit", null), () => chosen);
        }

        [Fact]
        public void InitialScreenOptionShowsItsNameAndTakesAnEditedOne()
        {
            InitialMenuVM vm = new InitialMenuVM();
            InitialMenuOptionVM option = new InitialMenuOptionVM("Campaign", null);
            vm.MenuOptions.Add(option);
            vm.MenuOptions.Add(new InitialMenuOptionVM("Credits", null));

            Movies.Check("InitialScreen", vm, option, "NameText");
        }

        [Fact]
        public void InitialScreenFollowsItsOptionsSortedClearedAndReplaced()
        {
            InitialMenuVM vm = new InitialMenuVM();
            InitialMenuOptionVM story = new InitialMenuOptionVM("Story", null);
            InitialMenuOptionVM campaign = new InitialMenuOptionVM("Campaign", null);
            vm.MenuOptions.Add(story);
            vm.MenuOptions.Add(campaign);
            var (layer, movie) = Movies.Load("InitialScreen", vm);
            Widget panel = Movies.ItemWidget(movie.RootWidget, story).ParentWidget;

            vm.MenuOptions.Sort(Comparer<InitialMenuOptionVM>.Create((x, y) => string.CompareOrdinal(x.NameText, y.NameText)));
            Assert.Same(Movies.ItemWidget(movie.RootWidget, campaign), panel.GetChild(0));
            vm.MenuOptions.Clear();
            Assert.Equal(0, panel.ChildCount);
            InitialMenuOptionVM exit = new InitialMenuOptionVM("Exit", null);
            vm.MenuOptions = new MBBindingList<InitialMenuOptionVM> { exit };
            Assert.Same(Movies.ItemWidget(movie.RootWidget, exit), panel.GetChild(0));
            layer.ReleaseMovie(movie);
            Movies.AssertNoHandlers(vm);
        }

        [Fact]
        public void FaceGenShowsItsPropertiesAndRunsDone()
        {
            bool done = false;
            FaceGenVM vm = new FaceGenVM(onDone: () => done = true) { Title = "Face" };
            vm.BodyProperties.Add(new FaceGenPropertyVM { Name = "Weight" });
            vm.BodyProperties.Add(new FaceGenPropertyVM { Name = "Build" });

            Movies.Check("FaceGen", vm, vm, "Title", vm.BodyProperties, () => new FaceGenPropertyVM { Name = "Height" }, () => done);
        }

        [Theory]
        [InlineData("OrderBar")]
        [InlineData("OrderRadial")]
        public void OrderScreensShowTheSiegeMachinesAndRunTheClickedOne(string movieName)
        {
            DeploymentSiegeMachineVM chosen = null;
            MissionOrderVM vm = new MissionOrderVM();
            MBBindingListOf(vm.DeploymentController.DeploymentTargets, new DeploymentSiegeMachineVM(m => chosen = m) { MachineClass = "Ram" }, new DeploymentSiegeMachineVM(m => chosen = m) { MachineClass = "Tower" });

            Movies.Check(movieName, vm, vm.DeploymentController.DeploymentTargets[0], "MachineClass", vm.DeploymentController.DeploymentTargets, () => new DeploymentSiegeMachineVM(), () => chosen != null);
        }

        [Fact]
        public void CreditsScreenShowsTheCreditsTree()
        {
            CreditsVM vm = new CreditsVM();
            vm.RootItem.Text = "Credits";
            vm.RootItem.Items.Add(new CreditsItemVM { Text = "Design" });
            vm.RootItem.Items.Add(new CreditsItemVM { Text = "Art" });

            Movies.Check("CreditsScreen", vm, vm.RootItem, "Text", vm.RootItem.Items, () => new CreditsItemVM { Text = "Sound" });
        }

        [Fact]
        public void EscapeMenuShowsItsEntriesAndTurnsTheTips()
        {
            EscapeMenuVM vm = new EscapeMenuVM { Tips = new GameTipsVM(new List<string> { "First tip", "Second tip" }) };
            vm.Tips.GameTipTitle = "Tips";
            vm.MenuItems.Add(new EscapeMenuItemVM());
            vm.MenuItems.Add(new EscapeMenuItemVM());

            Movies.Check("EscapeMenu", vm, vm.Tips, "GameTipTitle", vm.MenuItems, () => new EscapeMenuItemVM(), () => vm.Tips.CurrentTip == "Second tip");
        }

        [Fact]
        public void SingleplayerKillfeedShowsItsNotifications()
        {
            SPKillFeedVM vm = new SPKillFeedVM();
            vm.GeneralCasualty.NotificationList.Add(new SPGeneralKillNotificationItemVM());
            vm.GeneralCasualty.NotificationList.Add(new SPGeneralKillNotificationItemVM());

            Movies.Check("SingleplayerKillfeed", vm, list: vm.GeneralCasualty.NotificationList, newItem: () => new SPGeneralKillNotificationItemVM());
        }

        [Fact]
        public void MainAgentHudShowsTheAgentAndTheDamageFeed()
        {
            MissionAgentStatusVM vm = new MissionAgentStatusVM { CameraToggleText = "Toggle camera" };
            vm.TakenDamageFeed.FeedList.Add(new MissionAgentDamageFeedItemVM());
            vm.TakenDamageFeed.FeedList.Add(new MissionAgentDamageFeedItemVM());

            Movies.Check("MainAgentHUD", vm, vm, "CameraToggleText", vm.TakenDamageFeed.FeedList, () => new MissionAgentDamageFeedItemVM());
        }

        [Fact]
        public void CheerBarkControllerShowsItsNodes()
        {
            MissionMainAgentCheerBarkControllerVM vm = new MissionMainAgentCheerBarkControllerVM();
            vm.Nodes.Add(new CheerBarkNodeItemVM { CheerNameText = "Cheer" });
            vm.Nodes.Add(new CheerBarkNodeItemVM { CheerNameText = "Bark" });

            Movies.Check("MainAgentCheerBarkController", vm, vm.Nodes[0], "CheerNameText", vm.Nodes, () => new CheerBarkNodeItemVM());
        }

        [Fact]
        public void InformationUiShowsTheHintAndTheTooltip()
        {
            InformationVM vm = new InformationVM();
            vm.Hint.Text = "A hint";
            vm.Tooltip.TooltipPropertyList.Add(new TooltipProperty());
            vm.Tooltip.TooltipPropertyList.Add(new TooltipProperty());

            Movies.Check("InformationUI", vm, vm.Hint, "Text", vm.Tooltip.TooltipPropertyList, () => new TooltipProperty());
        }

        [Fact]
        public void TextQueryPopupShowsItsTextAndRunsOk()
        {
            bool affirmed = false;
            TextQueryPopUpVM vm = new TextQueryPopUpVM(() => affirmed = true) { TitleText = "Name", InputText = "Calradia" };

            Movies.Check("TextQueryPopup", vm, vm, "InputText", commandRan: () => affirmed);
        }

        [Fact]
        public void SingleQueryPopupShowsItsTextAndRunsOk()
        {
            bool affirmed = false;
            SingleQueryPopUpVM vm = new SingleQueryPopUpVM(() => affirmed = true) { TitleText = "Leave?" };

            Movies.Check("SingleQueryPopup", vm, vm, "TitleText", commandRan: () => affirmed);
        }

        [Fact]
        public void MultiSelectionQueryPopupShowsItsElementsAndRunsOk()
        {
            bool affirmed = false;
            MultiSelectionQueryPopUpVM vm = new MultiSelectionQueryPopUpVM(() => affirmed = true) { TitleText = "Choose" };
            vm.InquiryElements.Add(new InquiryElementVM { Text = "One" });
            vm.InquiryElements.Add(new InquiryElementVM { Text = "Two" });

            Movies.Check("MultiSelectionQueryPopup", vm, vm, "TitleText", vm.InquiryElements, () => new InquiryElementVM { Text = "Three" }, () => affirmed);
        }

        [Fact]
        public void CrosshairShowsItsReloadPhases()
        {
            CrosshairVM vm = new CrosshairVM();
            vm.ReloadPhases.Add(new ReloadPhaseItemVM());
            vm.ReloadPhases.Add(new ReloadPhaseItemVM());

            Movies.Check("Crosshair", vm, list: vm.ReloadPhases, newItem: () => new ReloadPhaseItemVM());
        }

        [Fact]
        public void EquipDropShowsTheEquippedWeapons()
        {
            MissionMainAgentControllerEquipDropVM vm = new MissionMainAgentControllerEquipDropVM();
            vm.EquippedWeapons.Add(new ControllerEquippedItemVM { TypeAsString = "Sword" });
            vm.EquippedWeapons.Add(new ControllerEquippedItemVM { TypeAsString = "Shield" });

            Movies.Check("MainAgentControllerEquipDrop", vm, vm.EquippedWeapons[0], "TypeAsString", vm.EquippedWeapons, () => new ControllerEquippedItemVM());
        }

        private static void MBBindingListOf<T>(MBBindingList<T> list, params T[] items)
        {
            foreach (T item in items)
            {
                list.Add(item);
            }
        }
    }
}
