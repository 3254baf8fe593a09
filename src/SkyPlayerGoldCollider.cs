/*
 * Collects coins on contact. When the touching collider's parent has a SkyGoldItem above it, that
 * coin is hidden, and the score and gold totals each rise by one.
 */
using UnityEngine;
using UnityEngine.UI;


public class SkyPlayerGoldCollider : MonoBehaviour
{
    private GameSkyLibrary.SkyPlayer m_skyPlayer;

    private void Awake()
    {
        m_skyPlayer = GetComponentInParent<GameSkyLibrary.SkyPlayer>();
    }
    private void OnCollisionEnter2D(Collision2D coll)
    {
        var skyGoldItem = coll.transform.parent.GetComponentInParent<SkyGoldItem>();

        if (skyGoldItem != null)
        {
            skyGoldItem.gameObject.SetActive(false);
            GameSkyLibrary.SkyGlobal.Score++;
            GameSkyLibrary.SkyGlobal.Gold++;
        }
    }
    private void Update()
    {
    }
}
