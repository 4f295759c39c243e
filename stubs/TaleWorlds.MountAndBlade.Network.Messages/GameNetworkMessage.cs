// Stand-in for the network messages' packet: values written go into the one in-process packet, in
// order, and are read back from it; a read past its end is invalid.
using System.Collections.Generic;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.Network.Messages
{
    public abstract class GameNetworkMessage
    {
        private static readonly Queue<float> Packet = new Queue<float>();

        public static void WriteFloatToPacket(float value, CompressionInfo.Float compressionInfo)
        {
            Packet.Enqueue(MBMath.ClampFloat(value, compressionInfo.MinimumValue, compressionInfo.MaximumValue));
        }

        public static float ReadFloatFromPacket(CompressionInfo.Float compressionInfo, ref bool bufferReadValid)
        {
            if (Packet.Count == 0)
            {
                bufferReadValid = false;
                return compressionInfo.MinimumValue;
            }
            return Packet.Dequeue();
        }
    }
}
