// Stand-in for the engine's screens: a screen holds layers, the screen manager keeps the stack of
// screens with the top one shown.
using System.Collections.Generic;
using TaleWorlds.InputSystem;

namespace TaleWorlds.Engine.Screens
{
    public class ScreenLayer
    {
        public int LocalOrder { get; private set; }

        public string CategoryId { get; private set; }

        public InputContext Input { get; } = new InputContext();

        public InputRestrictions InputRestrictions { get; } = new InputRestrictions();

        public ScreenLayer(int localOrder, string categoryId)
        {
            LocalOrder = localOrder;
            CategoryId = categoryId;
        }
    }

    public class ScreenBase
    {
        private readonly List<ScreenLayer> _layers = new List<ScreenLayer>();

        public IReadOnlyList<ScreenLayer> Layers
        {
            get { return _layers; }
        }

        public void AddLayer(ScreenLayer layer)
        {
            _layers.Add(layer);
        }

        public void RemoveLayer(ScreenLayer layer)
        {
            _layers.Remove(layer);
        }

        protected internal virtual void OnInitialize()
        {
        }

        protected internal virtual void OnFrameTick(float dt)
        {
        }

        protected internal virtual void OnFinalize()
        {
        }
    }

    public static class ScreenManager
    {
        private static readonly List<ScreenBase> Screens = new List<ScreenBase>();

        /// <summary>
        /// The layer that takes the input.
        /// </summary>
        public static ScreenLayer FocusedLayer { get; private set; }

        public static void TrySetFocus(ScreenLayer layer)
        {
            FocusedLayer = layer;
        }

        public static void TryLoseFocus(ScreenLayer layer)
        {
            if (FocusedLayer == layer)
            {
                FocusedLayer = null;
            }
        }

        /// <summary>
        /// One frame of the top screen.
        /// </summary>
        internal static void Tick(float dt)
        {
            TopScreen?.OnFrameTick(dt);
        }

        public static ScreenBase TopScreen
        {
            get { return Screens.Count > 0 ? Screens[Screens.Count - 1] : null; }
        }

        public static void PushScreen(ScreenBase screen)
        {
            Screens.Add(screen);
            screen.OnInitialize();
        }

        public static void PopScreen()
        {
            ScreenBase screen = TopScreen;
            Screens.Remove(screen);
            screen.OnFinalize();
        }
    }
}
