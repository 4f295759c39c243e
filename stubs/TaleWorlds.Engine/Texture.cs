// Stand-in for the engine's texture, known by its resource name.
namespace TaleWorlds.Engine
{
    public sealed class Texture
    {
        internal Texture(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static Texture GetFromResource(string resourceName)
        {
            return new Texture(resourceName);
        }
    }
}
