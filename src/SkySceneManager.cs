/*
 * Spawns clouds in batches of three as the camera moves down, recycling clouds more than 1280
 * units above it. It uses the same armed and cooling-down states as the background, and isEnable
 * stays -1 until SetEnable arms it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using GameSkyLibrary;
public class SkySceneManager : MonoSingleton<SkySceneManager>
{
    private float m_cacheTime;
    public float m_currentPos;
    private float m_cameraStartPos;
    private float m_randomPos;

    public int isEnable = -1;

    private List<GameObject> m_clouds = new List<GameObject>();

    protected override void Awake()
    {
        base.Awake();
        // The camera's starting height becomes the first spawn trigger in SetEnable.
        m_cameraStartPos = Camera.main.transform.localPosition.y;
    }
    protected override void Init()
    {
        base.Init();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    public void SetEnable()
    {
        Init();
        m_currentPos = m_cameraStartPos;
        m_randomPos = 0;
        isEnable = 2;
    }

    private void UpdateClound()
    {
        int i = 0;
        // The index advances only when a cloud is kept, because RemoveAt shifts the later items
        // down.
        while (i < m_clouds.Count)
        {
            if (m_clouds[i].transform.localPosition.y > Camera.main.transform.localPosition.y + 1280 )
            {
                Singleton<GameObjectPool>.Instance.RecycleGameObject(m_clouds[i]);
                m_clouds.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }

        for (int j = 0; j < 3; j++)
        {
            // The int overload excludes 99003, so only 99001 or 99002 is chosen.
            int randomResId = UnityEngine.Random.Range(99001, 99003);
            // Each batch fills the 1920-unit band starting at m_randomPos, so the first batch
            // lands between y -1920 and 0.
            Vector3 pos = new Vector3(UnityEngine.Random.Range(-320f, 320f), UnityEngine.Random.Range(m_randomPos, m_randomPos - 1920), 0);
            GameObject cloud = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/Scene/" + randomResId.ToString(), ResourceLibrary.ResourceType.GameSky);

            // A batch can hold fewer than three clouds, because a null result from the pool is
            // skipped.
            if (cloud != null)
            {
                cloud.transform.localPosition = pos;
                SkyCloudScript script = Singleton<GameObjectPool>.Instance.GetCachedComponent<SkyCloudScript>(cloud, false);
                script.resID = randomResId;
                script.SetColor();
                m_clouds.Add(cloud);
            }
        }
        // The trigger and the band both move down 1280, so the next batch comes when the camera
        // reaches y at or below m_currentPos + 1.
        m_currentPos -= 1280;
        m_randomPos -= 1280;
    }
    private void Update()
    {
        if (isEnable == 1)
        {
            m_cacheTime += Time.deltaTime;
            if (m_cacheTime > 1)
            {
                isEnable = 2;
            }
        }
        if (isEnable == 2)
        {
            if (Camera.main.transform.localPosition.y <= m_currentPos + 1 )
            {
                isEnable = 1;
                m_cacheTime = 0;
                UpdateClound();
            }
        }
    }
   
}
