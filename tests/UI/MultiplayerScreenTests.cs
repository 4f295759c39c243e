/*
 * Opens each multiplayer screen with a view model built in the test and hands it to Movies.Check,
 * which checks the jobs every screen shares. A named string property must be shown and two-way
 * bound, and each of two list items must get a widget, with additions and removals followed. A
 * click somewhere must run a command, and releasing the movie must leave no listener behind. Each
 * test fills only what Check uses: the owner and property name, a list of exactly two items with a
 * factory for the added one, and a flag that a callback sets. Leaving an argument out skips that
 * check.
 */
using TaleWorlds.Core.ViewModelCollection.Generic;
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Core.ViewModelCollection.Selector;
using TaleWorlds.MountAndBlade.ViewModelCollection.EscapeMenu;
using TaleWorlds.MountAndBlade.ViewModelCollection.Input;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.EndOfRound;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.FlagMarker;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.FlagMarker.Targets;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.HUDExtensions;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Intermission;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.General;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Scoreboard;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.TeamSelection;
using Xunit;

namespace Tests.UI
{
    /// <summary>
    /// The multiplayer screens of part 016, each opened through a layer with a view model holding
    /// two list items.
    /// </summary>
    public class MultiplayerScreenTests
    {
        /// <summary>
        /// Both chat log movies bind the same MPChatVM, so one theory covers each movie name.
        /// </summary>
        [Theory]
        [InlineData("SPChatLog")]
        [InlineData("MPChatLog")]
        public void ChatLogsShowTheMessages(string movieName)
        {
            MPChatVM vm = new MPChatVM { ToggleCombatLogText = "Combat log" };
            vm.MessageHistory.Add(new MPChatLineVM { ChatLine = "Hello" });
            // Exactly two lines, because Check asserts a count of two before it adds a third and
            // removes the first.
            vm.MessageHistory.Add(new MPChatLineVM { ChatLine = "Bye" });

            Movies.Check(movieName, vm, vm, "ToggleCombatLogText", vm.MessageHistory, () => new MPChatLineVM { ChatLine = "Again" });
        }

        [Fact]
        public void SingleplayerChatLogTogglesTheCombatLogOnClick()
        {
            MPChatVM vm = new MPChatVM { HideShowText = "Hide" };

            // ClickUntil clicks widgets in tree order and stops at the first click after which
            // IncludeCombatLog reads true, so the flag has to be false before any click.
            Movies.Check("SPChatLog", vm, vm, "HideShowText", commandRan: () => vm.IncludeCombatLog);
        }

        [Theory]
        [InlineData("GameNotificationUI")]
        [InlineData("MultiplayerGameNotificationUI")]
        public void GameNotificationsShowTheCurrentNotification(string movieName)
        {
            GameNotificationVM vm = new GameNotificationVM();
            vm.CurrentNotification.GameNotificationText = "Battle won";

            // The text lives on the nested CurrentNotification, so that object is the owner whose
            // property is changed and written back.
            Movies.Check(movieName, vm, vm.CurrentNotification, "GameNotificationText");
        }

        [Fact]
        public void ClassLoadoutShowsTheClassesAndSelectsTheClickedOne()
        {
            HeroClassVM selected = null;
            MultiplayerClassLoadoutVM vm = new MultiplayerClassLoadoutVM { WarmupInfoText = "Warmup" };
            vm.Classes.Add(new HeroClassGroupVM());
            vm.Classes.Add(new HeroClassGroupVM());
            // Only the second group holds an enabled sub-class whose selection callback sets
            // selected. The first group is removed during the list check, before ClickUntil runs,
            // so it is a class inside the remaining group that ends the clicking.
            vm.Classes[1].SubClasses.Add(new HeroClassVM(c => selected = c) { IsEnabled = true });

            Movies.Check("MultiplayerClassLoadout", vm, vm, "WarmupInfoText", vm.Classes, () => new HeroClassGroupVM(), () => selected != null);
        }

        [Fact]
        public void DuelShowsTheScoreAndTheKills()
        {
            MultiplayerDuelVM vm = new MultiplayerDuelVM { PlayerScoreText = "3" };
            // The items carry no values: ItemWidget finds a widget by reference to its data
            // object, not by what it shows.
            vm.KillNotifications.Add(new MPDuelKillNotificationItemVM());
            vm.KillNotifications.Add(new MPDuelKillNotificationItemVM());

            Movies.Check("MultiplayerDuel", vm, vm, "PlayerScoreText", vm.KillNotifications, () => new MPDuelKillNotificationItemVM());
        }

        [Fact]
        public void ScoreboardShowsTheMapAndRunsAPlayerAction()
        {
            StringPairItemWithActionVM chosen = null;
            MissionScoreboardVM vm = new MissionScoreboardVM { MapName = "Town" };
            // Mute is list[0] and is removed by the list check, so of these two only Kick's action
            // can set chosen when the clicks run. The factory's item has no callback.
            vm.PlayerActionList.Add(new StringPairItemWithActionVM(a => chosen = a) { Definition = "Mute" });
            vm.PlayerActionList.Add(new StringPairItemWithActionVM(a => chosen = a) { Definition = "Kick" });

            Movies.Check("MultiplayerScoreboard", vm, vm, "MapName", vm.PlayerActionList, () => new StringPairItemWithActionVM(), () => chosen != null);
        }

        [Fact]
        public void ScoreboardShowsItsSides()
        {
            MissionScoreboardVM vm = new MissionScoreboardVM();
            vm.Sides.Add(new MissionScoreboardSideVM { Name = "Attackers" });
            vm.Sides.Add(new MissionScoreboardSideVM { Name = "Defenders" });

            // The bound string belongs to a list item, so the binding check finds it on that
            // side's widget rather than on the scoreboard's own properties.
            Movies.Check("MultiplayerScoreboard", vm, vm.Sides[1], "Name", vm.Sides, () => new MissionScoreboardSideVM());
        }

        [Fact]
        public void MissionMarkersShowTheMarkers()
        {
            MultiplayerMissionMarkerVM vm = new MultiplayerMissionMarkerVM();
            vm.PeerTargets.Add(new MissionPeerMarkerTargetVM { Name = "Friend" });
            vm.PeerTargets.Add(new MissionPeerMarkerTargetVM { Name = "Other" });

            Movies.Check("MPMissionMarkers", vm, vm.PeerTargets[1], "Name", vm.PeerTargets, () => new MissionPeerMarkerTargetVM());
        }

        [Fact]
        public void KillFeedShowsItsNotifications()
        {
            MPKillFeedVM vm = new MPKillFeedVM();
            // The kill feed's list sits under GeneralCasualty, and no string or command is
            // checked, so only list and newItem are passed.
            vm.GeneralCasualty.NotificationList.Add(new MPGeneralKillNotificationItemVM());
            vm.GeneralCasualty.NotificationList.Add(new MPGeneralKillNotificationItemVM());

            Movies.Check("MultiplayerKillFeed", vm, list: vm.GeneralCasualty.NotificationList, newItem: () => new MPGeneralKillNotificationItemVM());
        }

        [Fact]
        public void DeathCardShowsTheKiller()
        {
            MPDeathCardVM vm = new MPDeathCardVM { KillerName = "Rival" };

            // No list or command here: only the binding check and the release check run.
            Movies.Check("MultiplayerDeathCard", vm, vm, "KillerName");
        }

        [Fact]
        public void PollingProgressShowsThePollAndItsKeys()
        {
            MultiplayerPollProgressVM vm = new MultiplayerPollProgressVM { PollDescription = "Kick Rival?" };
            vm.Keys.Add(new InputKeyItemVM { KeyID = "F1" });
            vm.Keys.Add(new InputKeyItemVM { KeyID = "F2" });

            Movies.Check("MultiplayerPollingProgress", vm, vm, "PollDescription", vm.Keys, () => new InputKeyItemVM { KeyID = "F3" });
        }

        [Fact]
        public void EndOfBattleShowsThePlacedPlayers()
        {
            MultiplayerEndOfBattleVM vm = new MultiplayerEndOfBattleVM();
            // FirstPlacePlayer already exists on the new view model, so its Name is set in place
            // and it is passed as the owner.
            vm.FirstPlacePlayer.Name = "Winner";

            Movies.Check("MultiplayerEndOfBattle", vm, vm.FirstPlacePlayer, "Name");
        }

        [Fact]
        public void EndOfRoundShowsTheMvpTitle()
        {
            MultiplayerEndOfRoundVM vm = new MultiplayerEndOfRoundVM { AttackerMVPTitleText = "Best attacker" };

            Movies.Check("MultiplayerEndOfRound", vm, vm, "AttackerMVPTitleText");
        }

        [Fact]
        public void ServerStatusShowsThePingState()
        {
            // PingState is an int, and Check writes strings into the bound property, so this
            // screen is loaded directly. Some widget's int Status must follow the value, 2 at
            // first and then 3.
            MultiplayerMissionServerStatusVM vm = new MultiplayerMissionServerStatusVM { PingState = 2 };
            var (layer, movie) = Movies.Load("MultiplayerServerStatus", vm);
            Assert.Contains(Movies.All(movie.RootWidget), w => w.GetType().GetProperty("Status")?.GetValue(w) is int status && status == 2);

            vm.PingState = 3;
            Assert.Contains(Movies.All(movie.RootWidget), w => w.GetType().GetProperty("Status")?.GetValue(w) is int status && status == 3);
            // Release and the listener check are done by hand, as Check would do at its end.
            layer.ReleaseMovie(movie);
            Movies.AssertNoHandlers(vm);
        }

        [Fact]
        public void MultiplayerEscapeMenuShowsItsEntries()
        {
            MPEscapeMenuVM vm = new MPEscapeMenuVM();
            vm.MenuItems.Add(new EscapeMenuItemVM());
            vm.MenuItems.Add(new EscapeMenuItemVM());

            // Only the list check and the release check run for the escape menu.
            Movies.Check("MultiplayerEscapeMenu", vm, list: vm.MenuItems, newItem: () => new EscapeMenuItemVM());
        }

        [Fact]
        public void ReportPlayerShowsTheReasonsAndRunsDone()
        {
            bool done = false;
            // The onDone callback sets done, which is what ClickUntil waits for.
            MultiplayerReportPlayerVM vm = new MultiplayerReportPlayerVM(onDone: () => done = true) { ReportMessage = "Report", CanSendReport = true };
            // The reasons are the selector's ItemList, so that nested list is the one Check adds
            // to and removes from.
            vm.ReportReasons.ItemList.Add(new SelectorItemVM { StringItem = "Cheating" });
            vm.ReportReasons.ItemList.Add(new SelectorItemVM { StringItem = "Abuse" });

            Movies.Check("MultiplayerReportPlayer", vm, vm, "ReportMessage", vm.ReportReasons.ItemList, () => new SelectorItemVM(), () => done);
        }

        [Fact]
        public void AdminInformationShowsTheMessages()
        {
            MultiplayerAdminInformationVM vm = new MultiplayerAdminInformationVM();
            vm.MessageQueue.Add(new StringItemWithActionVM { ActionText = "Server restarts" });
            vm.MessageQueue.Add(new StringItemWithActionVM { ActionText = "Welcome" });

            // The checked string sits on MessageQueue[1], the item that stays in the list when
            // Check removes the first.
            Movies.Check("MultiplayerAdminInformation", vm, vm.MessageQueue[1], "ActionText", vm.MessageQueue, () => new StringItemWithActionVM());
        }

        [Fact]
        public void TeamSelectionShowsTheTeamsAndRunsAutoAssign()
        {
            bool assigned = false;
            // The auto-assign callback sets assigned; Team1's FriendAvatars is the list checked.
            MultiplayerTeamSelectVM vm = new MultiplayerTeamSelectVM(onAutoAssign: () => assigned = true) { TeamSelectTitle = "Select a team" };
            vm.Team1.FriendAvatars.Add(new MPPlayerVM());
            vm.Team1.FriendAvatars.Add(new MPPlayerVM());

            Movies.Check("MultiplayerTeamSelection", vm, vm, "TeamSelectTitle", vm.Team1.FriendAvatars, () => new MPPlayerVM(), () => assigned);
        }

        [Fact]
        public void CultureSelectionShowsTheCulturesAndCloses()
        {
            bool closed = false;
            MultiplayerCultureSelectVM vm = new MultiplayerCultureSelectVM(onClose: () => closed = true) { FirstCultureName = "Empire" };

            // No list here: only the culture name binding and the close command, whose callback
            // sets closed.
            Movies.Check("MultiplayerCultureSelection", vm, vm, "FirstCultureName", commandRan: () => closed);
        }

        [Fact]
        public void IntermissionShowsTheMapsAndTakesAVote()
        {
            MPIntermissionMapItemVM voted = null;
            MPIntermissionVM vm = new MPIntermissionVM { NextMapName = "Village" };
            // Each map item reports its vote through the callback it is built with, so a click on
            // either one sets voted.
            vm.AvailableMaps.Add(new MPIntermissionMapItemVM(m => voted = m));
            vm.AvailableMaps.Add(new MPIntermissionMapItemVM(m => voted = m));

            Movies.Check("MultiplayerIntermission", vm, vm, "NextMapName", vm.AvailableMaps, () => new MPIntermissionMapItemVM(), () => voted != null);
        }

        [Fact]
        public void HudExtensionShowsTheWarmupAndTheVoicePlayers()
        {
            MissionMultiplayerHUDExtensionVM vm = new MissionMultiplayerHUDExtensionVM { WarmupInfoText = "Warmup" };
            vm.ActiveVoicePlayers.Add(new MPVoicePlayerVM());
            vm.ActiveVoicePlayers.Add(new MPVoicePlayerVM());

            // The voice players are blank items; the list check only needs their number and their
            // identity.
            Movies.Check("HUDExtension", vm, vm, "WarmupInfoText", vm.ActiveVoicePlayers, () => new MPVoicePlayerVM());
        }
    }
}
