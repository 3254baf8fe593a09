/*
 * A pooled scene item that stores its instance ID in SoleID each time the pool hands it out. The
 * static Get fetches its prefab from the shared GameObjectPool as a GameSky resource.
 */
using UnityEngine;
using UnityEngine.UI;
using GameSkyLibrary;
using UGUILibrary;
using ResourceLibrary;

public class SkyZhuangShiItem : UIEventScript, IPooledMonoBehaviour
{
	private int SoleID;
    public int ResID;

    public void OnCreate()
    {
    }

    public void OnGet()
    {
        SoleID = gameObject.GetInstanceID();
    }

    public void OnRecycle()
    {

    }

    private void OnEvent_DragingElement_OnClick(UIEvent uIEvent)
    {

    }

    private void OnEvent_ClickElement_OnClick(UIEvent uIEvent)
    {

    }

    public static GameObject Get()
    {

        GameObject tempGo = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/Scene/100000", ResourceType.GameSky);
        return tempGo;
    }
}
