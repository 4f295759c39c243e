// Stand-in for the engine's meta mesh: a named set of meshes with its own frame. A copy of a named
// resource holds one mesh of that name. The multi-mesh resource of a name (what the engine draws for
// it, e.g. an item's) is one per process and holds one mesh of that name until it is cleared.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Library;

namespace TaleWorlds.Engine
{
    public sealed class MetaMesh : GameEntityComponent
    {
        private static readonly Dictionary<string, MetaMesh> MultiMeshes = new Dictionary<string, MetaMesh>();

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

        public static void GetMultiMesh(string multiMeshName, ref MetaMesh multiMesh)
        {
            lock (MultiMeshes)
            {
                if (!MultiMeshes.TryGetValue(multiMeshName, out multiMesh))
                {
                    multiMesh = new MetaMesh(multiMeshName, new List<Mesh> { new Mesh(multiMeshName) });
                    MultiMeshes.Add(multiMeshName, multiMesh);
                }
            }
        }

        public void ClearMeshes()
        {
            _meshes.Clear();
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
