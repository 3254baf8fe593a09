namespace GameSkyLibrary
{
    /// <summary>
    /// Moves the camera down to follow the lowest surviving player.
    /// </summary>
    public class SkyMainCameraControl : UnityEngine.MonoBehaviour
    {
        public static SkyMainCameraControl Instance;
        private float m_lowestPosition;
        private float m_speed = 4f;
        public UnityEngine.Vector3 Direction = new UnityEngine.Vector3(0f, -1f, 0f);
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
            if (GameSkyLibrary.SkyGlobal.S_GameSkyState == GameSkyState.Playing)
            {
                this.m_lowestPosition = SkyMain.Instance.GetLowestPosition();
                // No following until the target is below -320, which includes the no-survivor
                // case.
                if (this.m_lowestPosition < -320f)
                {
                    // When the target is above the camera, it keeps descending at speed / 4 per
                    // second. Neither branch ever raises the camera.
                    if (this.m_lowestPosition > base.transform.localPosition.y)
                    {
                        base.transform.localPosition -= new UnityEngine.Vector3(0f, UnityEngine.Time.deltaTime * SkyMain.Instance.speed / 4f, 0f);
                    }
                    else
                    {
                        // Eases toward the target by deltaTime * 4 / 3 of the gap. That is about
                        // 2% per frame at 60 fps.
                        base.transform.localPosition = UnityEngine.Vector3.Lerp(base.transform.localPosition, new UnityEngine.Vector3(base.transform.localPosition.x, this.m_lowestPosition, base.transform.localPosition.z), (UnityEngine.Time.deltaTime * this.m_speed) / 3f);
                    }
                }
            }
        }
    }
}
