/*
 * Declares the callbacks for room create and delete and for user add and remove messages, each
 * returning a bool.
 */
namespace TaleWorlds.Diamond.ChatSystem
{
    using System;
    public interface IChatNodeHandler
    {
        bool OnCreateRoomMessage(Guid roomId, string roomName);

        bool OnDeleteRoomMessage(Guid roomId);

        bool OnAddChatRoomUserMessage(Guid roomId, string playerId);

        bool OnRemoveChatRoomUserMessage(Guid roomId, string playerId);
    }
}
