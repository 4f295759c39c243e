// Stand-in for the server framework's result of a message handler.
namespace TaleWorlds.Diamond.Server
{
    public class HandlerResult
    {
        public static HandlerResult CreateSuccessful()
        {
            return new HandlerResult();
        }
    }
}
