// Stand-in for the 2D sprites a widget shows, found by name in the sprite data.
using System.Collections.Generic;

namespace TaleWorlds.TwoDimension
{
    public class Sprite
    {
        public string Name { get; private set; }

        public Sprite(string name)
        {
            Name = name;
        }
    }

    public class SpriteData
    {
        private readonly Dictionary<string, Sprite> _sprites = new Dictionary<string, Sprite>();

        /// <summary>
        /// The sprite of that name; the stand-in has no sprite sheets, so each name is one sprite.
        /// </summary>
        public Sprite GetSprite(string name)
        {
            if (!_sprites.TryGetValue(name, out Sprite sprite))
            {
                sprite = new Sprite(name);
                _sprites.Add(name, sprite);
            }
            return sprite;
        }
    }

    public enum TextHorizontalAlignment
    {
        Left,
        Center,
        Right
    }

    public enum TextVerticalAlignment
    {
        Top,
        Center
    }
}
