// Stand-in for a team's order controller: the agent whose orders the team's formations follow.
namespace TaleWorlds.MountAndBlade
{
    public class OrderController
    {
        public Agent Owner { get; set; }
    }
}
