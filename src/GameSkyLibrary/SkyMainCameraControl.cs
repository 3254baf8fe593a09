/*
 * Moves the camera down to follow the lowest player while playing, once that target is below -320.
 * If the camera is already lower than the target, it keeps drifting down at SkyMain.speed / 4 per
 * second. Otherwise it eases toward the target y.
 */
using UnityEngine;

namespace GameSkyLibrary
{
    public class SkyMainCameraControl : MonoBehaviour
    {
        public static SkyMainCameraControl Instance;
        private float m_lowestPosition;
        private float m_speed = 4f;
        public Vector3 Direction = new Vector3(0f, -1f, 0f);
        public static bool isMove = true;

        private void Awake()
        {
            Instance = this;
        }
        
        private void Start()
        {
        }

        private void Update()
        {
            if (SkyGlobal.S_GameSkyState == GameSkyState.Playing)
            {
                this.m_lowestPosition = SkyMain.Instance.GetLowestPosition();
                if (this.m_lowestPosition < -320f)
                {
                    if (this.m_lowestPosition > transform.localPosition.y)
                    {
                        transform.localPosition -= new Vector3(0f, Time.deltaTime * SkyMain.Instance.speed / 4f, 0f);
                    }
                    else
                    {
                        // The lerp factor is deltaTime * 4 / 3, which is about 0.022 at 60 fps,
                        // closing roughly 2% of the gap each frame.
                        transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(transform.localPosition.x, this.m_lowestPosition, transform.localPosition.z), (Time.deltaTime * this.m_speed) / 3f);
                    }
                }
            }
        }
    }
}
