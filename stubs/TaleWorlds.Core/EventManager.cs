// Stand-in for the game's event manager: listeners registered by event type, called when an event
// of that type is triggered.
using System;
using System.Collections.Generic;

namespace TaleWorlds.Core
{
    public abstract class EventBase
    {
    }

    public class EventManager
    {
        private readonly Dictionary<Type, List<Delegate>> _listeners = new Dictionary<Type, List<Delegate>>();

        public void RegisterEvent<T>(Action<T> eventObjType) where T : EventBase
        {
            if (!_listeners.TryGetValue(typeof(T), out List<Delegate> listeners))
            {
                listeners = new List<Delegate>();
                _listeners.Add(typeof(T), listeners);
            }
            listeners.Add(eventObjType);
        }

        public void TriggerEvent<T>(T eventObj) where T : EventBase
        {
            if (_listeners.TryGetValue(typeof(T), out List<Delegate> listeners))
            {
                foreach (Action<T> listener in listeners.ToArray())
                {
                    listener(eventObj);
                }
            }
        }
    }
}
