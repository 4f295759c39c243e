/*
 * Base for chat system servers. It passes its dependencies to the Diamond server and exposes
 * Database, ConfigDatabase and SessionManager again as their chat system interfaces. Each new
 * property casts the base value, so a value of the wrong type fails only when the property is
 * read.
 */
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.ChatSystem
{
    abstract class ChatSystemServer : TaleWorlds.Diamond.Server.Server
    {
		protected ChatSystemServer(DiamondApplication application, IChatSystemDatabase database, IChatSystemConfigDatabase configDatabase, IChatSystemSessionManager sessionManager)
            : base(application, database, configDatabase, sessionManager)
		{
		}
		
		protected ChatSystemServer(DiamondApplication application)
			: base(application)
		{
		}
		
		protected ChatSystemServer()
		{
		}
		
		public new IChatSystemDatabase Database => (IChatSystemDatabase)base.Database;
		
		public new IChatSystemConfigDatabase ConfigDatabase => (IChatSystemConfigDatabase)base.ConfigDatabase;
		
		public new IChatSystemSessionManager SessionManager => (IChatSystemSessionManager)base.SessionManager;
    }
}
