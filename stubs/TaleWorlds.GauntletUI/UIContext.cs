// Stand-in for the UI context a layer gives its widgets: the brushes and sprites, found by name,
// and the root of the widget tree with the host's update.
using System.Collections.Generic;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.TwoDimension;

namespace TaleWorlds.GauntletUI
{
    public class UIContext
    {
        private readonly Dictionary<string, Brush> _brushes = new Dictionary<string, Brush>();

        public SpriteData SpriteData { get; } = new SpriteData();

        /// <summary>
        /// The root of the widget tree the host shows and updates.
        /// </summary>
        public Widget Root { get; }

        public UIContext()
        {
            Root = new Widget(this);
            Root.ConnectedToRoot();
        }

        /// <summary>
        /// The host's frame: every widget under the root refreshes its state.
        /// </summary>
        public void Update(float dt)
        {
            Root.Update(dt);
        }

        /// <summary>
        /// The brush of that name; the stand-in has no brush files, so a name asked for the first
        /// time gets a plain brush of its own.
        /// </summary>
        public Brush GetBrush(string name)
        {
            if (!_brushes.TryGetValue(name, out Brush brush))
            {
                brush = new Brush { Name = name };
                _brushes.Add(name, brush);
            }
            return brush;
        }
    }
}
