using System;
using System.Collections.Generic;
using System.Linq;

namespace WelroLio.Core.Events
{
    /// <summary>
    /// For the tests: an event bus that hands each payload to the subscribers of its type on the
    /// publishing thread (as the application's does) and records every payload published.
    /// </summary>
    public class TestEventBus : IEventAggregatorImplementation
    {
        private readonly List<Delegate> _listeners = new List<Delegate>();
        private readonly List<object> _published = new List<object>();

        public void Subscribe<T>(Action<T> listener)
        {
            lock (_listeners)
            {
                _listeners.Add(listener);
            }
        }

        public void Unsubscribe<T>(Action<T> listener)
        {
            lock (_listeners)
            {
                _listeners.Remove(listener);
            }
        }

        public void Publish<T>(T payload)
        {
            List<Action<T>> listeners;
            lock (_listeners)
            {
                _published.Add(payload);
                listeners = _listeners.OfType<Action<T>>().ToList();
            }
            foreach (Action<T> listener in listeners)
            {
                listener(payload);
            }
        }

        public void Publish<T>()
        {
            Publish(default(T));
        }

        /// <summary>The payloads of type T published so far, in order.</summary>
        public IList<T> PublishedOf<T>()
        {
            lock (_listeners)
            {
                return _published.OfType<T>().ToList();
            }
        }
    }
}
