// Stand-in for the server framework's application: creates the stores, servers and services its settings name, and ticks them.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using TaleWorlds.Diamond.Server.Data.Consistent;

namespace TaleWorlds.Diamond.Server.Application
{
    public class DiamondApplicationSettings
    {
        public int TimeOutInSeconds { get; set; } = 30;

        /// <summary>
        /// The consistent (MariaDB) database the stores use; none for stores kept in memory.
        /// </summary>
        public string ConnectionString { get; set; }

        public Type Database { get; set; }

        public Type ConfigDatabase { get; set; }

        public Type SessionManager { get; set; }

        public Type[] Servers { get; set; } = new Type[0];

        public Type[] Services { get; set; } = new Type[0];
    }

    public class DiamondApplication
    {
        public int TimeOutInSeconds { get; private set; }

        public ConsistentDataConnection ConsistentDataConnection { get; private set; }

        public IDatabase Database { get; private set; }

        public IConfigDatabase ConfigDatabase { get; private set; }

        public ISessionManager SessionManager { get; private set; }

        public Server[] Servers { get; private set; }

        public Service[] Services { get; private set; }

        public DiamondApplication(DiamondApplicationSettings settings)
        {
            TimeOutInSeconds = settings.TimeOutInSeconds;
            if (settings.ConnectionString != null)
            {
                ConsistentDataConnection = new ConsistentDataConnection(settings.ConnectionString);
            }
            Database = (IDatabase)Create(settings.Database);
            ConfigDatabase = (IConfigDatabase)Create(settings.ConfigDatabase);
            SessionManager = (ISessionManager)Create(settings.SessionManager);
            Servers = settings.Servers.Select(type => (Server)Create(type)).ToArray();
            Services = settings.Services.Select(type => (Service)Create(type)).ToArray();
        }

        public async Task Tick()
        {
            foreach (Server server in Servers)
            {
                await server.Tick();
            }
            foreach (Service service in Services)
            {
                await service.Update();
            }
        }

        /// <summary>
        /// Uses the constructor that takes only what the application has: itself, its database
        /// connection and flags (left false).
        /// </summary>
        private object Create(Type type)
        {
            foreach (ConstructorInfo constructor in type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                ParameterInfo[] parameters = constructor.GetParameters();
                if (parameters.Length > 0 && parameters.All(p => p.ParameterType == typeof(DiamondApplication) || p.ParameterType == typeof(ConsistentDataConnection) || p.ParameterType == typeof(bool)))
                {
                    return constructor.Invoke(parameters.Select(p => p.ParameterType == typeof(DiamondApplication) ? this : p.ParameterType == typeof(ConsistentDataConnection) ? ConsistentDataConnection : (object)false).ToArray());
                }
            }
            throw new InvalidOperationException(type + " has no constructor the application can call");
        }
    }
}
