using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UGUILibrary
{
    /// <summary>
    /// A swiped row of items (the content's children, a cell apart): when a swipe ends, the item
    /// nearest the middle is centred and onCenter is told which one.
    /// </summary>
    public class UICenterOnChild : MonoBehaviour, IEndDragHandler
    {
        public Action<GameObject> onCenter;
        public Transform content;
        public float cellWidth = 200f;

        private readonly List<Transform> m_items = new List<Transform>();

        /// <summary>
        /// Takes the content's active children, in order, as the items and lays them out.
        /// </summary>
        public void StartAwake()
        {
            m_items.Clear();
            foreach (Transform child in content)
            {
                if (child.gameObject.activeSelf)
                {
                    child.localPosition = new Vector3(m_items.Count * cellWidth, 0f, 0f);
                    m_items.Add(child);
                }
            }
        }

        public void Set(int index)
        {
            content.localPosition = new Vector3(-index * cellWidth, content.localPosition.y, content.localPosition.z);
            if (onCenter != null)
            {
                onCenter(m_items[index].gameObject);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            int nearest = 0;
            for (int i = 1; i < m_items.Count; i++)
            {
                if (Math.Abs(m_items[i].localPosition.x + content.localPosition.x) < Math.Abs(m_items[nearest].localPosition.x + content.localPosition.x))
                {
                    nearest = i;
                }
            }
            Set(nearest);
        }
    }
}
