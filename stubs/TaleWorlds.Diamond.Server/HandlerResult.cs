// Stand-in for the server framework's result of a message handler.
namespace TaleWorlds.Diamond.Server
{
    public class HandlerResult
    {
        public bool IsSuccessful { get; private set; }

        private HandlerResult(bool isSuccessful)
        {
            IsSuccessful = isSuccessful;
        }

        public static HandlerResult CreateSuccessful()
        {
            return new HandlerResult(true);
        }
    }
}
