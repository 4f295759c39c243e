/*
 * Enumerates the states of a user in a chat room; the queries store and match these values in the
 * chat room user table.
 */
namespace TaleWorlds.Diamond.ChatSystem
{
	public enum ChatRoomUserState
	{
		Created,
		RequestedNodeToAdd,
		AddedOnNode,
		NotifiedUserToJoin,
		RequestedRemove,
		RequestedNodeToRemove,
		RemovedOnNode,
		NotifiedUserClosure
	}
}
