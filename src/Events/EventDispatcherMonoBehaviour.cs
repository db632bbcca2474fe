/*
 * Unity component that forwards registration and dispatch to its own private EventDispatcher, so
 * each instance keeps a separate listener set.
 */
using System;
using UnityEngine;

namespace Events
{
    public class EventDispatcherMonoBehaviour : MonoBehaviour, IEventDispatcher
    {
        private readonly EventDispatcher _dispatcher = new EventDispatcher();

        public void AddListener(string type, Action<Event> listener)
        {
            _dispatcher.AddListener(type, listener);
        }

        public void RemoveListener(string type, Action<Event> listener)
        {
            _dispatcher.RemoveListener(type, listener);
        }

        /// <summary>
        /// Virtual, so a subclass may override it and decide whether to forward to the dispatcher.
        /// </summary>
        public virtual void DispatchEvent(Event e)
        {
            _dispatcher.DispatchEvent(e);
        }
    }
}
