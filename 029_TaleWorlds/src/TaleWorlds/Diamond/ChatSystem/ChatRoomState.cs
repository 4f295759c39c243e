/*
 * Enumerates chat room states; the queries store and filter rooms by these values as text.
 */
namespace TaleWorlds.Diamond.ChatSystem
{
    public enum ChatRoomState
    {
        Created,
        RequestedNodeToCreate,
        CreatedOnNode,
        Failed,
        AwaitingDelete,
        RequestedNodeToDelete,
        DeletedOnNode
    }
}
