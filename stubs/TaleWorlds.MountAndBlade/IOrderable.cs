// Stand-in for what a commander can order troops to (a mission object to move to, ...).
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public enum OrderType
    {
        Move
    }

    public interface IOrderable
    {
        OrderType GetOrder(BattleSideEnum side);
    }

    public interface IOrderableWithInteractionArea : IOrderable
    {
        bool IsPointInsideInteractionArea(Vec3 point);
    }
}
