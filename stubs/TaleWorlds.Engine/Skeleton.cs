// Stand-in for the engine's skeleton: the animation on each channel, the meshes it skins and the
// meshes attached to its bones.
using System.Collections.Generic;

namespace TaleWorlds.Engine
{
    public sealed class Skeleton
    {
        private readonly Dictionary<int, string> _animations = new Dictionary<int, string>();

        private readonly List<MetaMesh> _components = new List<MetaMesh>();

        private readonly List<KeyValuePair<sbyte, MetaMesh>> _boneMeshes = new List<KeyValuePair<sbyte, MetaMesh>>();

        internal Skeleton(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public IReadOnlyList<MetaMesh> Components
        {
            get { return _components; }
        }

        public IReadOnlyList<KeyValuePair<sbyte, MetaMesh>> BoneMeshes
        {
            get { return _boneMeshes; }
        }

        internal void AddComponent(MetaMesh metaMesh)
        {
            _components.Add(metaMesh);
        }

        internal void AddMetaMeshToBone(MetaMesh metaMesh, sbyte boneIndex)
        {
            _boneMeshes.Add(new KeyValuePair<sbyte, MetaMesh>(boneIndex, metaMesh));
        }

        /// <summary>
        /// Only the animation name is kept for each channel; the speed multiplier, blend-in period
        /// and start progress are ignored, while the engine plays the animation with them.
        /// </summary>
        public void SetAnimationAtChannel(string animationName, int channelNo, float animationSpeedMultiplier = 1f, float blendInPeriod = -1f, float startProgress = 0f)
        {
            _animations[channelNo] = animationName;
        }

        public string GetAnimationAtChannel(int channelNo)
        {
            return _animations.TryGetValue(channelNo, out string animationName) ? animationName : null;
        }
    }
}
