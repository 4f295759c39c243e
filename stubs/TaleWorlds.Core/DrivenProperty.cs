// Stand-in for the agent properties that perks and equipment drive.
namespace TaleWorlds.Core
{
    public enum DrivenProperty
    {
    }
}
