// Stand-in for the engine's shared string buffers: strings up to 1023 UTF-8 bytes cross to native
// code in these, terminated by a zero byte.
namespace TaleWorlds.DotNet
{
    public static class CallbackStringBufferManager
    {
        public static readonly byte[] StringBuffer0 = new byte[1024];

        public static readonly byte[] StringBuffer1 = new byte[1024];

        public static readonly byte[] StringBuffer2 = new byte[1024];
    }
}
