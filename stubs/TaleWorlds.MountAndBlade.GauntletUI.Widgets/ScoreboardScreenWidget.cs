// Stand-in for the battle scoreboard's screen widget: it shows the fast-forward button while the
// scoreboard is shown and the player's character is dead.
using System.Runtime.CompilerServices;
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets
{
    public class ScoreboardScreenWidget : Widget
    {
        public ScoreboardScreenWidget(UIContext context) : base(context)
        {
        }

        public ButtonWidget FastForwardButton { get => GetValue<ButtonWidget>(); set => SetValue(value); }

        public bool ShowScoreboard
        {
            get => GetValue<bool>();
            set
            {
                if (SetValue(value))
                {
                    UpdateControlButtons();
                }
            }
        }

        public bool IsMainCharacterDead
        {
            get => GetValue<bool>();
            set
            {
                if (SetValue(value))
                {
                    UpdateControlButtons();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateControlButtons()
        {
            if (FastForwardButton != null)
            {
                FastForwardButton.IsVisible = ShowScoreboard && IsMainCharacterDead;
            }
        }
    }
}
