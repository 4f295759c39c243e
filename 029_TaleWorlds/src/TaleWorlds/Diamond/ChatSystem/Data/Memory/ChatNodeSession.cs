/*
 * In-memory session for a logged-in chat node. It stores the websocket endpoint given at login and
 * gives the base session the application's timeout in seconds. GetEndpoint returns the stored
 * value as an already completed task, whatever data selection preference is passed.
 */
using System;
using System.Threading.Tasks;
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;
using TaleWorlds.Diamond.Server.Data.Memory;

namespace TaleWorlds.Diamond.ChatSystem.Data.Memory
{
    public class ChatNodeSession : Session, IChatNodeSession
    {
        public string Endpoint { get; private set; }

        public ChatNodeSession(DiamondApplication application, PeerId id, SessionKey sessionKey, string endpoint)
            : base(application, id, sessionKey, application.TimeOutInSeconds)
        {
            Endpoint = endpoint;
        }

        public Task<string> GetEndpoint(DataSelectionPreference dataSelectionPreference = DataSelectionPreference.Default)
        {
            return Task.FromResult(Endpoint);
        }

    }
}
