using GameSkyLibrary;
using ResourceLibrary;
using UnityEngine;

/// <summary>
/// A pooled coin, kept under the "100020" holder. The game places coins from a level's gold_all;
/// the editor lays them along a line, and LineID and PointID name the point they belong to.
/// </summary>
public class SkyGoldItem : MonoBehaviour, IPooledMonoBehaviour
{
    public int LineID;
    public int PointID;

    public void OnCreate()
    {
    }

    public void OnGet()
    {
        transform.SetParent(Singleton<SkyDataManager>.Instance.UseParentResMap["100020"]);
    }

    public void OnRecycle()
    {
    }

    public static SkyGoldItem Get()
    {
        return GetGameObj().GetComponent<SkyGoldItem>();
    }

    public static GameObject GetGameObj()
    {
        return Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/Scene/100020", ResourceType.GameSky);
    }
}
