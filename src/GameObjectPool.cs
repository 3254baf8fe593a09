/*
 * Pools instances by prefab path. GetGameObject reuses the instance that has been queued longest,
 * or loads and instantiates a new one and records its path. RecycleGameObject deactivates the
 * instance and queues it under the pool root, which also marks it as idle. Pooled scripts on the
 * object and its inactive children are told of its creation, each take and each return, and Init
 * must run before any other call.
 */
using System.Collections.Generic;
using ResourceLibrary;
using UnityEngine;

/// <summary>
/// Reuses scene objects by prefab path. A take gives the object idle longest (or a new one) at the
/// scene root, active; a return deactivates it and parks it under the pool's own object.
/// </summary>
public class GameObjectPool : Singleton<GameObjectPool>
{
    private Dictionary<string, Queue<GameObject>> m_idle;
    /// <summary>
    /// Path of every instance the pool made; an object not in this map is never pooled.
    /// </summary>
    private Dictionary<GameObject, string> m_paths;
    /// <summary>
    /// Due time in Time.time seconds, paired with the object to return at that time.
    /// </summary>
    private List<KeyValuePair<float, GameObject>> m_delayed;
    private Transform m_root;

    public override void Init()
    {
        m_idle = new Dictionary<string, Queue<GameObject>>();
        m_paths = new Dictionary<GameObject, string>();
        m_delayed = new List<KeyValuePair<float, GameObject>>();
        m_root = new GameObject("GameObjectPool").transform;
    }

    /// <summary>
    /// Returns the objects whose delay has run out.
    /// </summary>
    public void Update()
    {
        // Iterates a copy so entries can be removed from m_delayed inside the loop.
        foreach (KeyValuePair<float, GameObject> item in m_delayed.ToArray())
        {
            if (item.Key <= Time.time)
            {
                m_delayed.Remove(item);
                RecycleGameObject(item.Value);
            }
        }
    }

    public GameObject GetGameObject(string path, ResourceType resourceType)
    {
        GameObject go;
        Queue<GameObject> idle;
        if (m_idle.TryGetValue(path, out idle) && idle.Count > 0)
        {
            go = idle.Dequeue();
            // Moves it off the pool root to the scene root, so it no longer counts as idle.
            go.transform.SetParent(null);
        }
        else
        {
            GameObject prefab = Singleton<ResourceManager>.Instance.GetResource(path, typeof(GameObject), resourceType).content as GameObject;
            go = (GameObject)Object.Instantiate(prefab);
            m_paths[go] = path;
            foreach (IPooledMonoBehaviour pooled in go.GetComponentsInChildren<IPooledMonoBehaviour>(true))
            {
                pooled.OnCreate();
            }
        }
        go.SetActive(true);
        foreach (IPooledMonoBehaviour pooled in go.GetComponentsInChildren<IPooledMonoBehaviour>(true))
        {
            pooled.OnGet();
        }
        return go;
    }

    public GameObject GetGameObject(string path, Vector3 position, ResourceType resourceType)
    {
        GameObject go = GetGameObject(path, resourceType);
        go.transform.position = position;
        return go;
    }

    public T GetCachedComponent<T>(GameObject go, bool autoAdd) where T : Component
    {
        T component = go.GetComponent<T>();
        if (component == null && autoAdd)
        {
            component = go.AddComponent<T>();
        }
        return component;
    }

    /// <summary>
    /// A null object, or one already idle, is let be.
    /// </summary>
    public void RecycleGameObject(GameObject go)
    {
        string path;
        // The parent check keeps an idle object from being queued twice and so handed out to two
        // takers.
        if (go == null || !m_paths.TryGetValue(go, out path) || go.transform.parent == m_root)
        {
            return;
        }
        foreach (IPooledMonoBehaviour pooled in go.GetComponentsInChildren<IPooledMonoBehaviour>(true))
        {
            pooled.OnRecycle();
        }
        go.SetActive(false);
        go.transform.SetParent(m_root);
        if (!m_idle.ContainsKey(path))
        {
            m_idle[path] = new Queue<GameObject>();
        }
        m_idle[path].Enqueue(go);
    }

    public void RecycleGameObjectDelay(GameObject go, int delayMilliseconds)
    {
        // The float divisor keeps fractions: 1500 ms at Time.time 10 is due at 11.5, and the
        // object is returned by the first Update at or after that time.
        m_delayed.Add(new KeyValuePair<float, GameObject>(Time.time + delayMilliseconds / 1000f, go));
    }
}
