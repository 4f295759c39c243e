// Stand-in for the engine's meta mesh: a named set of meshes with its own frame. A copy of a named
// resource holds one mesh of that name.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Library;

namespace TaleWorlds.Engine
{
    public sealed class MetaMesh : GameEntityComponent
    {
        private readonly List<Mesh> _meshes;

        private MetaMesh(string name, List<Mesh> meshes)
        {
            Name = name;
            _meshes = meshes;
        }

        public string Name { get; }

        public MatrixFrame Frame { get; set; } = MatrixFrame.Identity;

        public int MeshCount
        {
            get { return _meshes.Count; }
        }

        public static MetaMesh GetCopy(string metaMeshName, bool showErrors = true, bool mayReturnNull = false)
        {
            return new MetaMesh(metaMeshName, new List<Mesh> { new Mesh(metaMeshName) });
        }

        public MetaMesh CreateCopy()
        {
            return new MetaMesh(Name, _meshes.Select(mesh => mesh.CreateCopy()).ToList()) { Frame = Frame };
        }

        public Mesh GetMeshAtIndex(int meshIndex)
        {
            return _meshes[meshIndex];
        }
    }
}
