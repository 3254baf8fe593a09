/*
 * Pools instances of m_prefabItem. Idle items stay inactive under m_parent in m_itemPoolAll, and
 * items in use are active under m_useParent in m_usedItemMap. Get takes the first idle item or
 * creates one, Recycle returns a single item, UnInit returns every item in use, and OnDestroy
 * returns all and destroys them. Subclasses supply m_prefabItem, m_parent and m_name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ResourceLibrary;
namespace GameSkyLibrary
{
    public class SkyElementBaseFactory
    {
        protected GameObject m_prefabItem;
        protected Transform m_parent;
        protected Transform m_useParent;
        protected string m_name;
        protected int m_defaultCreateCount = 30;

        protected List<SkyElementBase> m_itemPoolAll = new List<SkyElementBase>();
        protected List<SkyElementBase> m_usedItemMap = new List<SkyElementBase>();

        public virtual void Init(Transform useParent=null)
        {
            // Falls back to Canvas/Scene only when no use parent is set yet.
            if (m_useParent == null) {
                m_useParent = GameObject.Find("Canvas/Scene").transform;
            }
        }
        public virtual void UnInit()
        {

            // Each item in use is reset and pooled the same way Recycle does it.
            for (int i = 0; i < m_usedItemMap.Count; i++)
            {
                m_usedItemMap[i].UnInit();
                m_usedItemMap[i].transform.SetParent(m_parent);
                m_usedItemMap[i].gameObject.SetActive(false);
                m_usedItemMap[i].isRecycle = true;
                m_itemPoolAll.Add(m_usedItemMap[i]);
            }
            m_usedItemMap.Clear();
        }

        public virtual void OnDestroy()
        {
            UnInit();
            for (int i = 0; i < m_itemPoolAll.Count; ++i)
            {
                UnityEngine.Object.DestroyImmediate(m_itemPoolAll[i].gameObject);
            }

            m_itemPoolAll.Clear();
            m_prefabItem = null;
        }

        protected virtual SkyElementBase Create(int id = 0)
        {
            GameObject item = UnityEngine.Object.Instantiate(m_prefabItem, Vector3.zero, Quaternion.identity, m_parent) as GameObject;
            item.SetActive(false);
            // Numbers items from the total count: with 2 pooled and 1 in use, the new item is
            // named m_name followed by 4.
            int count = m_itemPoolAll.Count + 1 + m_usedItemMap.Count;
            item.name = m_name + count.ToString();
            SkyElementBase skyElementScript = item.GetComponent<SkyElementBase>();
            skyElementScript.isRecycle = false;
            if (id > 0) {
                skyElementScript.Init(id);
            }
            m_itemPoolAll.Add(skyElementScript);
            return skyElementScript;
        }

        protected virtual SkyElementBase Get(int id = 0)
        {
            SkyElementBase skyElementScript = null;
            if (m_itemPoolAll.Count > 0)
            {
                skyElementScript = m_itemPoolAll[0];
                m_itemPoolAll.RemoveAt(0);
            }
            else
            {
                // Create appends the new item to the pool, so it is removed again from the end
                // before it is marked as in use. Create is called without an id, so Init runs
                // once, below.
                skyElementScript = this.Create();
                m_itemPoolAll.RemoveAt(m_itemPoolAll.Count - 1);
            }

            skyElementScript.isRecycle = false;
            skyElementScript.gameObject.SetActive(true);
            skyElementScript.transform.SetParent(m_useParent);

            if (id > 0) {
                skyElementScript.Init(id);
            }
            m_usedItemMap.Add(skyElementScript);
            return skyElementScript;
        }

        public virtual void Recycle(SkyElementBase skyElement)
        {
            // The isRecycle check makes a second Recycle of the same item do nothing.
            if (skyElement != null && !skyElement.isRecycle)
            {
                skyElement.transform.SetParent(m_parent);
                skyElement.UnInit();
                skyElement.gameObject.SetActive(false);

                m_itemPoolAll.Add(skyElement);
                m_usedItemMap.Remove(skyElement);

                skyElement.isRecycle = true;
            }
        }
    }

}
