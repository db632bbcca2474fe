/*
 * Contract for subscribing listeners by event type and dispatching events.
 */
using System;

namespace Events
{
    public interface IEventDispatcher
    {
        void AddListener(string type, Action<Event> listener);

        void RemoveListener(string type, Action<Event> listener);

        void DispatchEvent(Event e);
    }
}
