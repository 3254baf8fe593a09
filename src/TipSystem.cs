/*
 * Singleton that shows a short text tip. Open takes the tip prefab from GameObjectPool, parents it
 * under the main camera, sets its text and plays a FadeIn animation that raises UIForm_Tip_Close
 * when it ends. It also starts a one-shot timer that returns the object to the pool. Init
 * registers the close handler and UnInit removes it; the handler currently does nothing.
 */
using UGUILibrary;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 提示框系统
/// </summary>
public class TipSystem : Singleton<TipSystem>
{
    public static string TipPath = "UGUI/Form/Tip/Form_Tip.prefab";
    private UIFormScript m_form;         //表单脚本

    public override void Init()
    {
        base.Init();
        // Pairs with the removal in UnInit; registering without removing would leave the listener
        // attached after shutdown.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(UIEventID.UIForm_Tip_Close, OnUIFormCloseEvent);
    }

    public override void UnInit()
    {
        base.UnInit();
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(UIEventID.UIForm_Tip_Close, OnUIFormCloseEvent);
    }

    /// <summary>
    /// 打开对话框
    /// </summary>
    public void Open(string str)
    {
        GameObject tipObject = Singleton<GameObjectPool>.Instance.GetGameObject(TipPath, ResourceLibrary.ResourceType.GameSky);
        // Needs a camera tagged MainCamera; the tip then follows the camera's transform.
        tipObject.transform.SetParent(Camera.main.transform);
        tipObject.CustomSetActive(true);

        // The prefab must contain a Panel/Text child with a Text component, or GetComponent is
        // called on null.
        Text text = tipObject.transform.Find("Panel/Text").GetComponent<Text>();
        text.text = str;

        UIAnimationScript tipAnimation = tipObject.GetComponent<UIAnimationScript>();
        tipAnimation.SetAnimationEvent(UIAnimatorEventType.AnimatorEnd, UIEventID.UIForm_Tip_Close, new UIEventParams());
        tipAnimation.Initialize(null);
        tipAnimation.PlayAnimation("FadeIn", true);

        // The lambda captures this call's tipObject, so each Open recycles its own instance even
        // when several tips overlap.
        Singleton<TimerManager>.Instance.AddTimer(3000, 1, (int count) =>
        {
            Singleton<GameObjectPool>.Instance.RecycleGameObject(tipObject);
        });
    }

    /// <summary>
    /// 窗口关闭事件
    /// </summary>
    public void OnUIFormCloseEvent(UIEvent uiEvent)
    {

    }
}
