// Stand-in for the server framework's service: work the application runs on each of its ticks.
using System.Threading.Tasks;
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.Server
{
    public abstract class Service
    {
        public IDatabase Database { get; private set; }

        public IConfigDatabase ConfigDatabase { get; private set; }

        public ISessionManager SessionManager { get; private set; }

        protected Service(DiamondApplication application)
            : this(application, application.Database, application.ConfigDatabase, application.SessionManager)
        {
        }

        protected Service(DiamondApplication application, IDatabase database, IConfigDatabase configDatabase, ISessionManager sessionManager)
        {
            Database = database;
            ConfigDatabase = configDatabase;
            SessionManager = sessionManager;
        }

        public Task Update()
        {
            return OnServiceUpdate();
        }

        protected abstract Task OnServiceUpdate();
    }
}
