// Stand-in for the server framework's client application, the program a client belongs to.
namespace TaleWorlds.Diamond.ClientApplication
{
    public class DiamondClientApplication
    {
    }
}
