using GameConfigData;
using GameSkyLibrary;
using ResourceLibrary;
using UnityEngine;

/// <summary>
/// The game scene's start, first of its scripts to wake: readies the managers the others use, and
/// each frame runs the timers and the pool. GameSpeed is the play speed that sounds follow.
/// </summary>
public class GameGlobal : MonoBehaviour
{
    public static float GameSpeed = 1f;

    private void Awake()
    {
        Singleton<ResourceManager>.Instance.Init();
        ConfigData.Init();
        Singleton<SkyGameDataManager>.Instance.Init();
        Singleton<SkyDataManager>.Instance.Init();
        Singleton<GameObjectPool>.Instance.Init();
        Singleton<TimerManager>.Instance.Init();
        Singleton<TipSystem>.Instance.Init();
        SkyElementPointFactory.Instance = new SkyElementPointFactory();
        SkyElementPointFactory.Instance.Init(Singleton<SkyDataManager>.Instance.UseParentResMap["100010"]);
    }

    private void Update()
    {
        Singleton<TimerManager>.Instance.Update();
        Singleton<GameObjectPool>.Instance.Update();
    }
}
