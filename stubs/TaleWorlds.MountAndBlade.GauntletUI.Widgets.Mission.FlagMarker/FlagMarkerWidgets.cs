// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission.FlagMarker that the generated screens create (MultiplayerMissionMarkerListPanel): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission.FlagMarker
{
    /// <summary>
    /// Position, Distance and the cutoff and alpha values are only stored here; unlike the game's
    /// marker panel, the stub neither places the marker nor fades it by distance.
    /// </summary>
    public class MultiplayerMissionMarkerListPanel : ListPanel
    {
        public MultiplayerMissionMarkerListPanel(UIContext context) : base(context)
        {
        }

        public float CloseDistanceCutoff { get => GetValue<float>(); set => SetValue(value); }

        public int Distance { get => GetValue<int>(); set => SetValue(value); }

        public float FarAlphaTarget { get => GetValue<float>(); set => SetValue(value); }

        public float FarDistanceCutoff { get => GetValue<float>(); set => SetValue(value); }

        public Widget FlagWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public bool IsMarkerEnabled { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsSpawnFlag { get => GetValue<bool>(); set => SetValue(value); }

        public int MarkerType { get => GetValue<int>(); set => SetValue(value); }

        public Widget PeerWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Vec2 Position { get => GetValue<Vec2>(); set => SetValue(value); }

        public Widget RemovalTimeVisiblityWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget SiegeEngineWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget SpawnFlagIconWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }
}
