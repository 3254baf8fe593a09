/// <summary>
/// One shared instance of a manager, made on first use. Getting it does not Init it: callers Init
/// the managers they need themselves, in order, when their scene starts.
/// </summary>
public class Singleton<T> where T : Singleton<T>, new()
{
    private static T s_instance;

    public static T Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new T();
            }
            return s_instance;
        }
    }

    public static T GetInstance()
    {
        return Instance;
    }

    public virtual void Init()
    {
    }

    public virtual void UnInit()
    {
    }
}
