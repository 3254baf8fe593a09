/*
 * Scrolls three background images that are spaced 1275 units apart as the camera moves down. When
 * the camera drops below a threshold, the image whose turn it is (m_index, in the order 0, 1, 2)
 * moves to just below the lowest one, and the threshold drops by 1275. Initialized must run before
 * Update, after which a one-second cooldown follows each move.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkyBackgroundScript : MonoBehaviour {
    public static SkyBackgroundScript instance;
    public Image[] backgrounds = new Image[3];
    private float m_currentPos;
    private Vector3 m_startPos;
    private float m_lastPos;
    private int m_index;

    private int m_isEnable;
    private float m_cacheTime;
    private void Awake() {
        instance = this;
        m_startPos = backgrounds[0].transform.localPosition;
    }
    // Use this for initialization
    void Start () { }

    public void Initialized() {
        m_isEnable = 2;
        m_index = 0;
        backgrounds[0].transform.localPosition = m_startPos;
        // Example: with a start y of 0, the images sit at 0, -1275 and -2550, the next slot is
        // -3825, and the first move happens below -1910.
        m_currentPos = m_startPos.y - 910 - 1000;
        backgrounds[1].transform.localPosition = backgrounds[0].transform.localPosition - new Vector3(0, 1275, 0);
        backgrounds[2].transform.localPosition = backgrounds[1].transform.localPosition - new Vector3(0, 1275, 0);
        m_lastPos = backgrounds[2].transform.localPosition.y - 1275;
    }


    public void UpdateImages() {
        m_currentPos -= 1275;
        backgrounds[m_index].transform.localPosition = new Vector3(backgrounds[m_index].transform.localPosition.x, m_lastPos, backgrounds[m_index].transform.localPosition.z);
        m_lastPos = backgrounds[m_index].transform.localPosition.y - 1275;
    }
    // Update is called once per frame
    void Update () {
        // State 1 is cooling down, state 2 is armed, and 0 does nothing until Initialized runs.
        if (m_isEnable == 1) {
            m_cacheTime += Time.deltaTime;
            if (m_cacheTime > 1f) {
                m_isEnable = 2;
            }
        }
        if (m_isEnable == 2) {
            if (Camera.main.transform.localPosition.y < m_currentPos) {
                m_isEnable = 1;
                m_cacheTime = 0;
                UpdateImages();
                // Moves the rotation on so that each image goes to the bottom in turn.
                m_index++;
                if (m_index == 3) {
                    m_index = 0;
                }
            }
        }
    }
}
