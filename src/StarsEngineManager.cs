/*
 * Ties the engines to Unity's loop. The static constructor builds one per-frame engine and four
 * fixed-step engines at priorities 0, 100, 300 and 500. Each fixed step therefore runs global,
 * animation, rear and check in that order. Update runs the per-frame engines and FixedUpdate the
 * fixed ones. Open attaches this component to a GameObject named "BattleInit", creating it if
 * absent; Close clears every engine and destroys the component.
 */
using UnityEngine;


public class StarsEngineManager : MonoBehaviour
{
    /// <summary>
    /// 用户引擎
    /// </summary>
    public static StarsEngine updateEngine;
    /// <summary>
    /// 用户引擎
    /// </summary>
    public static StarsEngine globalEngine;
    /// <summary>
    /// 动画引擎
    /// </summary>
    public static StarsEngine animationEngine;
    /// <summary>
    /// 后的行为
    /// </summary>
    public static StarsEngine rearEngine;
    /// <summary>
    /// 检测类
    /// </summary>
    public static StarsEngine checkEngine;

    static StarsEngineManager()
    {
        // Each constructor also adds the engine to its static run list, so creating these here is
        // what makes them run.
        updateEngine = new StarsEngineUpdate(0);
        globalEngine = new StarsEngineFixedUpdate(0);
        animationEngine = new StarsEngineFixedUpdate(100);
        rearEngine = new StarsEngineFixedUpdate(300);
        checkEngine = new StarsEngineFixedUpdate(500);
    }
    /// <summary>
    /// 构造
    /// </summary>
    public StarsEngineManager()
    {

    }
    /// <summary>
    /// 覚醒
    /// </summary>
    void Awake()
    {

    }
    /// <summary>
    /// 誕生
    /// </summary>
    void Start()
    {

    }
    /// <summary>
    /// 諸刻
    /// </summary>
    void OnDestroy()
    {
        Close();
    }
    /// <summary>
    /// 開啓
    /// </summary>
    public static void Open()
    {
        if (GameObject.Find("BattleInit") == null)
        {
            new GameObject("BattleInit");
        }
        // The second Find returns the object just created if none existed; each call to Open adds
        // one more component.
        GameObject.Find("BattleInit").AddComponent<StarsEngineManager>();
    }
    /// <summary>
    /// 關閉
    /// </summary>
    public static void Close()
    {
        ClearAll();
        // Destroying the component stops Update and FixedUpdate from calling Run, and its
        // OnDestroy calls Close.
        Destroy(FindObjectOfType<StarsEngineManager>());   
    }
    /// <summary>
    /// 包括主循環在內的引擎數據清空
    /// </summary>
    public static void ClearAll()
    {
        // All five engines are set together in the static constructor, so checking one covers the
        // rest.
        if (updateEngine != null)
        {
            updateEngine.RemoveAll();
            globalEngine.RemoveAll();
            animationEngine.RemoveAll();
            rearEngine.RemoveAll();
            checkEngine.RemoveAll();
        }
    }

    public static void Sleep()
    {
        if (updateEngine != null)
        {
            // Sleeping engines skip their callbacks and keep all entries until WakeUp.
            updateEngine.Sleep();
            globalEngine.Sleep();
            animationEngine.Sleep();
            rearEngine.Sleep();
            checkEngine.Sleep();
        }
    }

    public static void WakeUp()
    {
        if (updateEngine != null)
        {
            updateEngine.WakeUp();
            globalEngine.WakeUp();
            animationEngine.WakeUp();
            rearEngine.WakeUp();
            checkEngine.WakeUp();
        }
    }
    /// <summary>
    /// 執行
    /// </summary>
    void Update()
    {
        // Runs once per rendered frame, while FixedUpdate below runs once per physics step.
        StarsEngineUpdate.Run();
    }
    /// <summary>
    /// 固定帧执行
    /// </summary>
    void FixedUpdate()
    {
        StarsEngineFixedUpdate.Run();
    }
}
