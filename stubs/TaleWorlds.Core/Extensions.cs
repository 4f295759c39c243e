// Stand-in for the game's collection helpers and the names of formation classes.
namespace TaleWorlds.Core
{
    public static class Extensions
    {
        /// <summary>
        /// An element at a random index.
        /// </summary>
        public static T GetRandomElement<T>(this T[] e)
        {
            return e[MBRandom.RandomInt(e.Length)];
        }

        public static string GetName(this FormationClass formationClass)
        {
            return formationClass.ToString();
        }
    }
}
