// Stand-in for the server framework's session kept in memory.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.Server.Data.Memory
{
    public class Session : ISession
    {
        private readonly PeerId _peerId;
        private readonly SessionKey _sessionKey;
        private readonly int _timeOutInSeconds;
        private readonly List<Message> _queuedMessages = new List<Message>();
        private DateTime _lastAliveTime;

        public Session(DiamondApplication application, PeerId peerId, SessionKey sessionKey, int timeOutInSeconds)
        {
            _peerId = peerId;
            _sessionKey = sessionKey;
            _timeOutInSeconds = timeOutInSeconds;
            _lastAliveTime = DateTime.UtcNow;
        }

        public Task<PeerId> GetPeerId(DataSelectionPreference dataSelectionPreference = DataSelectionPreference.Default)
        {
            return Task.FromResult(_peerId);
        }

        public SessionKey GetSessionKey()
        {
            return _sessionKey;
        }

        public Task QueueMessage(Message message)
        {
            _queuedMessages.Add(message);
            return Task.CompletedTask;
        }

        public Task<Message[]> TakeQueuedMessages()
        {
            Message[] messages = _queuedMessages.ToArray();
            _queuedMessages.Clear();
            return Task.FromResult(messages);
        }

        public Task MarkAlive()
        {
            _lastAliveTime = DateTime.UtcNow;
            return Task.CompletedTask;
        }

        public Task<bool> GetTimedOut()
        {
            return Task.FromResult(DateTime.UtcNow - _lastAliveTime > TimeSpan.FromSeconds(_timeOutInSeconds));
        }
    }
}
