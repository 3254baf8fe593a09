/*
 * Marks a merge point that only one player may pass. The first player whose layer 10 collider
 * touches it claims it, and the item is stored on that player. Any later player that touches it
 * while it is claimed dies. The claim clears on create, get, recycle and Reset, which the player
 * calls when it dies or disappears.
 */
using UnityEngine;
using GameSkyLibrary;
using ResourceLibrary;

public class SkyMergePointItem : MonoBehaviour, IPooledMonoBehaviour
{
    private bool isHasPlayer;

    public void OnCreate()
    {
        isHasPlayer = false;
    }

    public void OnGet()
    {
        isHasPlayer = false;
    }

    public void OnRecycle()
    {
        isHasPlayer = false;
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if(coll.gameObject.layer != 10)
        {
            return;
        }

        var skyPlayer = coll.gameObject.GetComponentInParent<SkyPlayer>();

        if (skyPlayer != null)
        {
            if (isHasPlayer)
            {
                skyPlayer.HeroDead();//主角死亡
            }
            else
            {
                isHasPlayer = true;
                skyPlayer.skyMergePointItem = this;
            }
        }
    }

    public void Reset()
    {
        isHasPlayer = false;
    }

    public static GameObject Get()
    {
        return Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/Scene/100030", ResourceType.GameSky);
    }
}
