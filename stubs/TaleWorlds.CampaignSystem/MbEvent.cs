// Stand-in for the campaign's events: each keeps its listeners, with their owners, and fires them
// in the order they were added.
using System;
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem
{
    public abstract class MbEventBase<TAction> where TAction : Delegate
    {
        private readonly List<KeyValuePair<object, TAction>> _listeners = new List<KeyValuePair<object, TAction>>();

        public void AddNonSerializedListener(object owner, TAction action)
        {
            _listeners.Add(new KeyValuePair<object, TAction>(owner, action));
        }

        /// <summary>
        /// The listeners as they are when the event fires; one added meanwhile waits for the next.
        /// </summary>
        protected IEnumerable<TAction> Listeners()
        {
            foreach (KeyValuePair<object, TAction> listener in _listeners.ToArray())
            {
                yield return listener.Value;
            }
        }
    }

    public class MbEvent : MbEventBase<Action>
    {
        public void Invoke()
        {
            foreach (Action action in Listeners())
            {
                action();
            }
        }
    }

    public class MbEvent<T> : MbEventBase<Action<T>>
    {
        public void Invoke(T t)
        {
            foreach (Action<T> action in Listeners())
            {
                action(t);
            }
        }
    }

    public class MbEvent<T1, T2, T3> : MbEventBase<Action<T1, T2, T3>>
    {
        public void Invoke(T1 t1, T2 t2, T3 t3)
        {
            foreach (Action<T1, T2, T3> action in Listeners())
            {
                action(t1, t2, t3);
            }
        }
    }
}
