// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Chat that the generated screens create (ChatCollapsableListPanel, ChatLogItemWidget, ChatLogWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Chat
{
    public class ChatCollapsableListPanel : ListPanel
    {
        public ChatCollapsableListPanel(UIContext context) : base(context)
        {
        }

        public float Alpha { get => GetValue<float>(); set => SetValue(value); }

        public Color LineColor { get => GetValue<Color>(); set => SetValue(value); }
    }

    public class ChatLogItemWidget : Widget
    {
        public ChatLogItemWidget(UIContext context) : base(context)
        {
        }

        public string ChatLine { get => GetValue<string>(); set => SetValue(value); }

        public Widget ChatLogWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget CollapsableWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget OneLineTextWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }

    /// <summary>
    /// Unlike the game's ChatLogWidget, which acts on these flags and child widgets as it updates,
    /// this stub overrides nothing: the values are only stored, and setting them changes nothing on
    /// screen.
    /// </summary>
    public class ChatLogWidget : Widget
    {
        public ChatLogWidget(UIContext context) : base(context)
        {
        }

        public bool FullyShowChat { get => GetValue<bool>(); set => SetValue(value); }

        public bool FullyShowChatWithTyping { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsChatDisabled { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsMPChatLog { get => GetValue<bool>(); set => SetValue(value); }

        public Widget MessageHistoryList { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ResizeFrameWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ResizerWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ScrollablePanel { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget Scrollbar { get => GetValue<Widget>(); set => SetValue(value); }

        public float SizeX { get => GetValue<float>(); set => SetValue(value); }

        public float SizeY { get => GetValue<float>(); set => SetValue(value); }

        public Widget TextInputWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }
}
