using UnityEngine;

/// <summary>
/// A behaviour with one instance in the scene: GetInstance finds it, or makes it on a new object.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T s_instance;

    public static T GetInstance()
    {
        if (s_instance == null)
        {
            s_instance = FindObjectOfType<T>();
            if (s_instance == null)
            {
                s_instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
        }
        return s_instance;
    }

    protected virtual void Awake()
    {
        s_instance = (T)this;
    }

    protected virtual void Init()
    {
    }

    protected virtual void OnDestroy()
    {
        if (s_instance == this)
        {
            s_instance = null;
        }
    }
}
