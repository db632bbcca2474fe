/*
 * Static bus that forwards every call to one shared EventDispatcher, so events dispatched anywhere
 * reach listeners registered anywhere until they are removed.
 */
using System;

namespace Events
{
    public static class GameEvents
    {
        private static readonly EventDispatcher Dispatcher = new EventDispatcher();

        public static void AddListener(string type, Action<Event> listener)
        {
            Dispatcher.AddListener(type, listener);
        }

        public static void RemoveListener(string type, Action<Event> listener)
        {
            Dispatcher.RemoveListener(type, listener);
        }

        public static void DispatchEvent(Event e)
        {
            Dispatcher.DispatchEvent(e);
        }
    }
}
