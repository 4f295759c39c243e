// Stand-in for the engine's material: a blend mode and textures by slot.
using System.Collections.Generic;

namespace TaleWorlds.Engine
{
    public sealed class Material
    {
        public enum MBAlphaBlendMode
        {
            NoAlphaBlend,
            HaftAlphaBlendAlphaTestF
        }

        public enum MBTextureType
        {
            DiffuseMap,
            DiffuseMap2
        }

        private readonly Dictionary<MBTextureType, Texture> _textures = new Dictionary<MBTextureType, Texture>();

        internal Material(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public MBAlphaBlendMode AlphaBlendMode { get; private set; }

        public Material CreateCopy()
        {
            Material copy = new Material(Name) { AlphaBlendMode = AlphaBlendMode };
            foreach (KeyValuePair<MBTextureType, Texture> texture in _textures)
            {
                copy._textures.Add(texture.Key, texture.Value);
            }
            return copy;
        }

        public void SetAlphaBlendMode(MBAlphaBlendMode alphaBlendMode)
        {
            AlphaBlendMode = alphaBlendMode;
        }

        public void SetTexture(MBTextureType textureType, Texture texture)
        {
            _textures[textureType] = texture;
        }

        public Texture GetTexture(MBTextureType textureType)
        {
            return _textures.TryGetValue(textureType, out Texture texture) ? texture : null;
        }
    }
}
