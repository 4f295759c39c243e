// Stand-in for a mission (a battle or a scene the player walks in).
namespace TaleWorlds.MountAndBlade
{
    public partial class Mission
    {
        public static Mission Current { get; private set; }
    }
}
