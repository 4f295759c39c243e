// Stand-in for a team's formation: the player who commands it and whether the AI does.
namespace TaleWorlds.MountAndBlade
{
    public class Formation
    {
        public Agent PlayerOwner { get; set; }

        public bool IsAIControlled { get; set; } = true;
    }
}
