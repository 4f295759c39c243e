/*
 * In-memory chat system database that adds nothing to MemoryDatabase beyond implementing the chat
 * system database interface.
 */
using System;
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;
using TaleWorlds.Diamond.Server.Data.Memory;

namespace TaleWorlds.Diamond.ChatSystem.Data.Memory
{
	public class ChatSystemMemoryDatabase : MemoryDatabase, IChatSystemDatabase
	{
		public ChatSystemMemoryDatabase(DiamondApplication application, bool saveToFile)
            : base(application)
		{
		}
	}
}
