/*
 * Culture identifiers where Invalid is -1, so Empire takes 0 and later names count up by one.
 */
namespace TaleWorlds.Core
{
    public enum CultureCode
    {
        Invalid = -1,
        Empire,
        Sturgia,
        Aserai,
        Vlandia,
        Khuzait,
        Battania,
        Nord,
        Darshi,
        Vakken,
        AnyOtherCulture
    }
}
