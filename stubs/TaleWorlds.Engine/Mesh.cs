// Stand-in for the engine's mesh: a named mesh drawn with one material.
namespace TaleWorlds.Engine
{
    public sealed class Mesh
    {
        private Material _material;

        internal Mesh(string name)
        {
            Name = name;
            _material = new Material(name);
        }

        public string Name { get; }

        internal Mesh CreateCopy()
        {
            return new Mesh(Name) { _material = _material };
        }

        public Material GetMaterial()
        {
            return _material;
        }

        public void SetMaterial(Material material)
        {
            _material = material;
        }
    }
}
