using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UGUILibrary
{
    public enum UIEventID
    {
        UIForm_Tip_Close
    }

    public class UIEventParams
    {
        public int ID;
    }

    public class UIEvent
    {
        public UIEventID eventID;
        public UIEventParams eventParams;
        public PointerEventData pointerEventData;
        public GameObject srcWidget;
    }

    /// <summary>
    /// Hands each UI event to the listeners of its id.
    /// </summary>
    public class UIEventManager : Singleton<UIEventManager>
    {
        private readonly Dictionary<UIEventID, Action<UIEvent>> m_listeners = new Dictionary<UIEventID, Action<UIEvent>>();

        public void AddUIEventListener(UIEventID eventID, Action<UIEvent> listener)
        {
            Action<UIEvent> listeners;
            m_listeners.TryGetValue(eventID, out listeners);
            m_listeners[eventID] = listeners + listener;
        }

        public void RemoveUIEventListener(UIEventID eventID, Action<UIEvent> listener)
        {
            Action<UIEvent> listeners;
            if (m_listeners.TryGetValue(eventID, out listeners))
            {
                m_listeners[eventID] = listeners - listener;
            }
        }

        public void DispatchUIEvent(UIEvent uiEvent)
        {
            Action<UIEvent> listeners;
            if (m_listeners.TryGetValue(uiEvent.eventID, out listeners) && listeners != null)
            {
                listeners(uiEvent);
            }
        }
    }

    /// <summary>
    /// Base of the widgets that take UI events.
    /// </summary>
    public class UIEventScript : MonoBehaviour
    {
    }
}
