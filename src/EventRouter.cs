/*
 * Keeps one multicast delegate per event name. Adding combines a handler into it, removing takes
 * it out and drops the name once none is left, and a broadcast calls the whole chain in the order
 * the handlers were added.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Named events: handlers are added and removed by name, and a broadcast calls those of its name.
/// </summary>
public class EventRouter : Singleton<EventRouter>
{
    private readonly Dictionary<string, Delegate> m_handlers = new Dictionary<string, Delegate>();

    public void AddEventHandler(string eventName, Action handler)
    {
        Add(eventName, handler);
    }

    public void AddEventHandler<T>(string eventName, Action<T> handler)
    {
        Add(eventName, handler);
    }

    public void RemoveEventHandler(string eventName, Action handler)
    {
        Remove(eventName, handler);
    }

    public void RemoveEventHandler<T>(string eventName, Action<T> handler)
    {
        Remove(eventName, handler);
    }

    public void BroadCastEvent(string eventName)
    {
        Delegate handlers;
        // The cast must match how the name's handlers were added: broadcasting without an argument
        // to a name whose handlers are Action<T> throws InvalidCastException.
        if (m_handlers.TryGetValue(eventName, out handlers))
        {
            ((Action)handlers)();
        }
    }

    public void BroadCastEvent<T>(string eventName, T arg)
    {
        Delegate handlers;
        if (m_handlers.TryGetValue(eventName, out handlers))
        {
            ((Action<T>)handlers)(arg);
        }
    }

    private void Add(string eventName, Delegate handler)
    {
        Delegate handlers;
        m_handlers.TryGetValue(eventName, out handlers);
        // TryGetValue leaves handlers null for a new name, and Combine with null returns the
        // handler alone. Combine throws ArgumentException when the delegate types differ, so each
        // name keeps one handler signature.
        m_handlers[eventName] = Delegate.Combine(handlers, handler);
    }

    private void Remove(string eventName, Delegate handler)
    {
        Delegate handlers;
        if (m_handlers.TryGetValue(eventName, out handlers))
        {
            handlers = Delegate.Remove(handlers, handler);
            if (handlers == null)
            {
                m_handlers.Remove(eventName);
            }
            else
            {
                m_handlers[eventName] = handlers;
            }
        }
    }
}
