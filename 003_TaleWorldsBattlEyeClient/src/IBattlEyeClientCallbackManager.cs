/*
 * Game-supplied receiver for native messages, restart requests and outgoing packets.
 */
namespace TaleWorlds.BattlEye.Client
{
	public interface IBattlEyeClientCallbackManager
	{
		void PrintMessage(string message);

		void RequestRestart(int reason);

		void SendPacket(byte[] packet);
	}
}
