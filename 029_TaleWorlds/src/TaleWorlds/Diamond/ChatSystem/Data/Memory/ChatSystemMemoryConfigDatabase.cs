/*
 * In-memory config database that adds no behaviour and only lets MemoryConfigDatabase serve as the
 * chat system's config database.
 */
using System;
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;
using TaleWorlds.Diamond.Server.Data.Memory;

namespace TaleWorlds.Diamond.ChatSystem.Data.Memory
{
	public class ChatSystemMemoryConfigDatabase : MemoryConfigDatabase, IChatSystemConfigDatabase
	{
		public ChatSystemMemoryConfigDatabase(DiamondApplication application)
			: base(application)
		{
		}
	}
}
