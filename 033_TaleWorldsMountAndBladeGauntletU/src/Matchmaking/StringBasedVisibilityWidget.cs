/*
 * Shows or hides itself by comparing two bound strings: with WatchType Equal it is visible when
 * they match, and with NotEqual when they differ. Each string setter acts only when its value
 * actually changes. It then raises its notification and recomputes IsVisible from the new value
 * and the other string, so the two can be bound in either order. IsVisible is recomputed only
 * inside these two setters.
 */
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Lobby.Matchmaking
{
    public class StringBasedVisibilityWidget : Widget
    {
        public enum WatchTypes
        {
            Equal,
            NotEqual
        }

        private string _firstString;
        private string _secondString;

        /// <summary>
        /// Defaults to Equal, the enum's zero value, when never assigned.
        /// </summary>
        public WatchTypes WatchType { get; set; }

        public StringBasedVisibilityWidget(UIContext context) : base(context)
        {
        }

        [Editor(false)]
        public string FirstString
        {
            get => _firstString;
            set
            {
                // String == compares contents, so reassigning an equal value skips the visibility
                // update; e.g. with Equal and SecondString "A", setting FirstString to "A" shows
                // the widget and then "B" hides it.
                if (_firstString != value)
                {
                    _firstString = value;
                    OnPropertyChanged(value, nameof(FirstString));
                    switch (WatchType)
                    {
                        case WatchTypes.Equal:
                            IsVisible = value == SecondString;
                            break;
                        case WatchTypes.NotEqual:
                            IsVisible = value != SecondString;
                            break;
                    }
                }
            }
        }

        [Editor(false)]
        public string SecondString
        {
            get => _secondString;
            set
            {
                if (_secondString != value)
                {
                    _secondString = value;
                    OnPropertyChanged(value, nameof(SecondString));
                    switch (WatchType)
                    {
                        case WatchTypes.Equal:
                            IsVisible = value == FirstString;
                            break;
                        case WatchTypes.NotEqual:
                            IsVisible = value != FirstString;
                            break;
                    }
                }
            }
        }
    }
}
