/*
 * Routes each event to the callbacks registered under its Type string, calling them in the order
 * they were registered.
 */
using System;
using System.Collections.Generic;

namespace Events
{
    public class EventDispatcher : IEventDispatcher
    {
        private readonly Dictionary<string, List<Action<Event>>> _typeToListeners = new Dictionary<string, List<Action<Event>>>();

        public void AddListener(string type, Action<Event> listener)
        {
            // Duplicates are kept, so a callback added twice runs twice per dispatch, and Remove
            // drops only one occurrence.
            GetListeners(type).Add(listener);
        }

        public void RemoveListener(string type, Action<Event> listener)
        {
            GetListeners(type).Remove(listener);
        }

        public void DispatchEvent(Event e)
        {
            // Iterates over a copy so callbacks can add or remove listeners during dispatch; those
            // changes apply from the next dispatch.
            var list = new List<Action<Event>>(GetListeners(e.Type));
            for (var i = 0; i < list.Count; i++)
            {
                list[i].Invoke(e);
            }
        }

        /// <summary>
        /// An unknown type gets a new stored empty list, so removing from or dispatching that type
        /// does nothing.
        /// </summary>
        private List<Action<Event>> GetListeners(string type)
        {
            if (_typeToListeners.ContainsKey(type))
            {
                return _typeToListeners[type];
            }

            var listeners = new List<Action<Event>>();
            _typeToListeners.Add(type, listeners);
            return listeners;
        }
    }
}
