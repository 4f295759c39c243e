/*
 * Base for periodic chat services. Dependencies go to the Diamond Service base, and the three new
 * properties cast its Database, ConfigDatabase and SessionManager to the chat system interfaces
 * that the room, user and alive-detector services call.
 */
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.ChatSystem
{
	public abstract class ChatSystemService : Service
	{
		protected ChatSystemService(DiamondApplication application, IChatSystemDatabase database, IChatSystemConfigDatabase configDatabase, IChatSystemSessionManager sessionManager)
            : base(application, database, configDatabase, sessionManager)
		{
		}
		
		protected ChatSystemService(DiamondApplication application)
			: base(application)
		{
		}

		public new IChatSystemDatabase Database => (IChatSystemDatabase)base.Database;
		
		public new IChatSystemConfigDatabase ConfigDatabase => (IChatSystemConfigDatabase)base.ConfigDatabase;
		
		public new IChatSystemSessionManager SessionManager => (IChatSystemSessionManager)base.SessionManager;
	}
}
