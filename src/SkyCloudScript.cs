/*
 * Pooled cloud component: OnGet reparents the cloud under the holder keyed "99001" in
 * UseParentResMap, and SetColor gives resID 99001 a random alpha of 55/255 to 65/255. OnCreate
 * must run first to find the Image.
 */
using UnityEngine;

using UnityEngine.UI;
using GameSkyLibrary;
public class SkyCloudScript : MonoBehaviour, IPooledMonoBehaviour
{
    public int resID;
    private Image m_image;
    public void OnCreate()
    {
        m_image = GetComponentInChildren<Image>();
    }
    public void OnGet()
    {
        transform.SetParent(Singleton<SkyDataManager>.Instance.UseParentResMap[99001.ToString()]);
    }
    public void OnRecycle()
    {

    }
    public void SetColor()
    {
        if (resID == 99001)
        {
            m_image.color = new Color(1, 1, 1, UnityEngine.Random.Range(55f, 65f) / 255f);
        }
    }
}
