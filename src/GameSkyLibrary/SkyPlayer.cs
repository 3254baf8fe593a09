/*
 * Moves one player along a level's path points and decides what happens at the end of each line.
 * Initialized loads the current point and the later points on its line, along with their
 * positions, and aims from the first toward the second. While the player is enabled and the game
 * is playing, each Update does three things. A click starts or chains a jump animation. The player
 * steps along the segment by speed times frame time, with x solved from y. The front point is
 * popped once the target is reached or passed. With one point left, the player moves to the next
 * level, jumps to a goto point, or splits into new players and dies. SkyPlayerCollider turns
 * obstacle hits into game over handling.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UGUILibrary;
using ResourceLibrary;
using proto_sg;

namespace GameSkyLibrary
{
    public class SkyPlayer : MonoBehaviour, IPooledMonoBehaviour
    {
        private bool m_isEnable = false;    //角色是否可用
        private bool m_initialized;		//角色是否已被初始化
        private string m_currentAnimationName;
        public int levelNumber;
        public int levelID;
        public int lineID;
        public int pointID;
        public int SoleID;
        public List<int> m_pathPointIDs = new List<int>();	//主角将路过路径点及目标点ID列表
        public List<Vector3> m_pathPointPos = new List<Vector3>();	//主角将路过路径点及目标点位置列表
        private PPoint_One m_currentPointData;		//当前最近的点的数据
        private Vector3 m_startPos;		//开始点
        private Vector3 m_targetPos;		//目标点位置
        private Vector3 m_currentPos;	// 当前位置
        private Vector3 m_moveDirection;	//移动方向
        private Vector3 m_moveDistance;		//本次移动距离
        private DirectionType m_directionType;	//角色当前移动方向
        public PlayerType playerType;
        public UIAniamtorScript uiAniamtorScript;
        public Image image;
        public SkyMergePointItem skyMergePointItem;
        public GameObject heroRotation;
        public GameObject heroPosition;
        /// <summary>
        /// Indexed by point direction minus one, so direction 1 uses element 0. SetImage reads it.
        /// </summary>
        public List<Vector3> dirToPosition;
        public List<Vector3> dirToRotation;
        /// <summary>
        /// Raised by a mouse press and cleared after the animation step in the same frame.
        /// </summary>
        private bool m_isPlayAnimation;
        private int m_framCounter;
        public GameObject weiQiEffect;
        /// <summary>
        /// Indexed by direction minus one, like the lists above, and read by SetEffect.
        /// </summary>
        public Vector3[] effectPosition;
        public Vector3[] effectRotation;

        public ParticleSystem delayPlayParticle;

        /// <summary>
        /// Releases any merge marker this player had claimed so another player can pass, stops the
        /// animation, and reports SoleID to SkyMain. Unlike Disappear, it leaves the object active.
        /// </summary>
        public void HeroDead()
        {

            if (skyMergePointItem != null)
            {
                skyMergePointItem.Reset();
            }

            m_isEnable = false;
            uiAniamtorScript.Stop();
            SkyMain.Instance.PlayerDead(SoleID);
        }

        /// <summary>
        /// Resets the same way as HeroDead but hides the object instead of reporting. Revive
        /// re-enables both the player and its object.
        /// </summary>
        public void Disappear()
        {

            if (skyMergePointItem != null)
            {
                skyMergePointItem.Reset();
            }
			
            m_isEnable = false;
            uiAniamtorScript.Stop();
            gameObject.SetActive(false);
        }

        /// <summary>
        /// 设置初始化 设置开始点
        /// </summary>
        public void Initialized(Vector2 position)
        {
            m_isEnable = true;
            // levelID, lineID and pointID must already name the starting point before this runs.
            m_currentPointData = Singleton<SkyDataManager>.Instance.GetPointOneData(levelID, lineID, pointID);
            m_pathPointIDs.Clear();
            m_pathPointPos.Clear();
            List<int> temp = Singleton<SkyDataManager>.Instance.GetLineLaterPoint(levelID, lineID, pointID);//下个路过的点
            for (int i = 0; i < temp.Count; i++)
            {
                m_pathPointIDs.Add(temp[i]);
                m_pathPointPos.Add(Singleton<SkyDataManager>.Instance.GetUsePointPosition(levelNumber, lineID * 1000 + temp[i]));
            }
            // The path list needs at least two entries: index 0 is the current point and index 1
            // is the first target.
            m_startPos = m_pathPointPos[0];
            m_targetPos = m_pathPointPos[1];
            m_moveDirection = (m_targetPos - m_startPos).normalized;
            m_directionType = (DirectionType)m_currentPointData.dir;
            SetImage();
        }

        /// <summary>
        /// Poses the hero by the current direction. When an animation is under way, it adds an
        /// x-axis turn. The elapsed time turns at angle degrees per JumpTime, and the remaining
        /// curve time at 360 degrees per JumpTime. For example, JumpTime 1, angle 180, elapsed 0.5
        /// and total 1 give 90 + 180 = 270.
        /// </summary>
        private void SetImage()
        {
            heroRotation.transform.localPosition = dirToPosition[m_currentPointData.dir - 1];
            heroRotation.transform.localEulerAngles = dirToRotation[m_currentPointData.dir - 1];
            // Skipped when no time has elapsed or the curve length is zero.
            if (uiAniamtorScript.GetTime() != 0 && uiAniamtorScript.totalCurveTime != 0)
            {
                heroRotation.transform.Rotate(Vector3.right, uiAniamtorScript.GetTime() * (1.0f / SkyGlobal.JumpTime * uiAniamtorScript.angle) + (uiAniamtorScript.totalCurveTime - uiAniamtorScript.GetTime()) * (1.0f / SkyGlobal.JumpTime * 360));
            }
        }

        void Update()
        {
            if (!m_isEnable)
            {
                return;
            }
            if (SkyGlobal.S_GameSkyState != GameSkyState.Playing)
            {
                return;
            }

            m_currentAnimationName = uiAniamtorScript.CurrentAnimatorStateName;
            // A click only raises a flag. The animation choice below still happens in this frame.
            if (Input.GetMouseButtonDown(0))
            {
                m_isPlayAnimation = true;
            }

            if (m_isPlayAnimation)
            {
                // Names are PlayerID * 1000 + 100 + dir for the first jump and + 200 + dir for the
                // chained one, so PlayerID 3 and dir 2 give "3102", then "3202". A click during
                // any other animation is used up with no effect.
                if (string.IsNullOrEmpty(m_currentAnimationName) && !uiAniamtorScript.IsPlayed())
                {
                    uiAniamtorScript.angle = 360;
                    m_currentAnimationName = (SkyGlobal.PlayerID * 1000 + 100 + m_currentPointData.dir).ToString();
                    PlayAnimation(m_currentAnimationName, false);
                }
                else if (m_currentAnimationName == (SkyGlobal.PlayerID * 1000 + 100 + m_currentPointData.dir).ToString())
                {
                    // The chained jump's angle is the share of JumpTime left in the first jump
                    // times 360. With JumpTime 1 and 0.25 elapsed, that gives 270.
                    uiAniamtorScript.angle = (SkyGlobal.JumpTime - uiAniamtorScript.GetTime()) / SkyGlobal.JumpTime * 360;
                    m_currentAnimationName = (SkyGlobal.PlayerID * 1000 + 200 + m_currentPointData.dir).ToString();
                    PlayAnimation(m_currentAnimationName, false);
                }
                m_isPlayAnimation = false;
            }
            // One entry left means the player stands on its line's last point. The branch below
            // picks what comes next and returns, so no movement happens this frame. If no case
            // matches, the player waits here every frame.
            if (m_pathPointIDs.Count == 1)
            {
                if (m_currentPointData.gotopoints.Count == 0 && m_currentPointData.pointtype == PPoint_One.PointType.DEFAULT)
                {
                    levelNumber++;
                    if (levelNumber >= 10000)
                    {
                        levelNumber = 1;
                    }
                    levelID = Singleton<SkyDataManager>.Instance.GetLevelID(levelNumber);
                    lineID = 1;
                    pointID = 1;
                    Initialized(Singleton<SkyDataManager>.Instance.GetUsePointPosition(levelNumber, 1001));
                }

                else if (m_currentPointData.pointtype == PPoint_One.PointType.TIAOZHUAN)
                {
                    lineID = m_currentPointData.gotopoints[0] / 1000;
                    pointID = m_currentPointData.gotopoints[0] % 1000;
                    Initialized(Singleton<SkyDataManager>.Instance.GetUsePointPosition(levelNumber, m_currentPointData.gotopoints[0]));
                }
                else if (m_currentPointData.gotopoints.Count > 0 && m_currentPointData.pointtype == PPoint_One.PointType.FENSAN)
                {
                    AudioSurceScript.Get(10003).Play();
                    // A new player is added for every goto target, and this one then dies, so the
                    // split replaces it.
                    for (int i = 0; i < m_currentPointData.gotopoints.Count; i++)
                    {
                        SkyMain.Instance.AddPlayer(levelNumber, levelID, m_currentPointData.gotopoints[i] / 1000, m_currentPointData.gotopoints[i] % 1000);
                    }
                    HeroDead();
                }
                return;
            }
            // The step scales with frame time, so the speed is per second whatever the frame rate.
            m_moveDistance = m_moveDirection * SkyMain.Instance.speed * Time.deltaTime;//本次移动距离
            m_currentPos = transform.localPosition + m_moveDistance;//当前位置
            // Direction2 pins x to the segment's start x before CalculateX sets the player on the
            // segment's line at the new y.
            if (m_directionType == DirectionType.Direction2)
            {
                m_currentPos = new Vector3(m_startPos.x, m_currentPos.y, m_currentPos.z);
            }
            CalculateX(m_currentPos.y);

            // Directions 1 to 3 count the target as reached within 6 units, or once the player's y
            // is at or below the target's y. This catches frames that overshoot.
            if (m_directionType == DirectionType.Direction1 || m_directionType == DirectionType.Direction2 || m_directionType == DirectionType.Direction3)
            {

                if (Vector3.Distance(m_targetPos, transform.localPosition) < 6f || m_targetPos.y >= transform.localPosition.y)
                {
                    // Popping makes the reached point current. At least one entry remains, because
                    // the one-entry case returned earlier.
                    m_pathPointIDs.RemoveAt(0);
                    m_pathPointPos.RemoveAt(0);
                    pointID = m_pathPointIDs[0];
                    int tempDir = m_currentPointData.dir;
                    m_currentPointData = Singleton<SkyDataManager>.Instance.GetPointOneData(levelID, lineID, m_pathPointIDs[0]);
                    m_startPos = m_pathPointPos[0];
					
                    // With only the reached point left, the target and direction keep their old
                    // values until the end-of-line branch runs next frame.
                    if (m_pathPointPos.Count > 1)
                    {
                        m_targetPos = m_pathPointPos[1];
                        m_moveDirection = (m_targetPos - m_startPos).normalized;
                    }

                    m_directionType = (DirectionType)m_currentPointData.dir;

                    SetImage();
                    SetEffect((int)m_directionType);

                    // If the direction changes while an animation plays, it restarts with the
                    // name's last character swapped for the new dir, so "3102" becomes "3103".
                    // This holds only while dir is one digit.
                    if (m_pathPointPos.Count > 1 && tempDir != m_currentPointData.dir)
                    {
                        if (!string.IsNullOrEmpty(uiAniamtorScript.CurrentAnimatorStateName) && uiAniamtorScript.IsPlayed())
                            PlayAnimation(m_currentAnimationName.Substring(0, m_currentAnimationName.Length - 1) + m_currentPointData.dir.ToString(), true);
                    }
                }
            }
            else if (m_directionType == DirectionType.Direction4 || m_directionType == DirectionType.Direction5)
            {

                // Mirrors the branch above for directions 4 and 5, which are reached once the
                // player's y is at or above the target's y.
                if (Vector3.Distance(m_targetPos, transform.localPosition) < 6f || m_targetPos.y <= transform.localPosition.y)
                {
                    m_pathPointIDs.RemoveAt(0);
                    m_pathPointPos.RemoveAt(0);
                    pointID = m_pathPointIDs[0];
                    int tempDir = m_currentPointData.dir;
                    m_currentPointData = Singleton<SkyDataManager>.Instance.GetPointOneData(levelID, lineID, m_pathPointIDs[0]);
                    m_startPos = m_pathPointPos[0];
                    if (m_pathPointPos.Count > 1)
                    {
                        m_targetPos = m_pathPointPos[1];
                        m_moveDirection = (m_targetPos - m_startPos).normalized;
                    }

                    m_directionType = (DirectionType)m_currentPointData.dir;

                    SetImage();
                    SetEffect((int)m_directionType);
                    if (m_pathPointPos.Count > 1 && tempDir != m_currentPointData.dir)
                    {
                        if (!string.IsNullOrEmpty(uiAniamtorScript.CurrentAnimatorStateName) && uiAniamtorScript.IsPlayed())
                            PlayAnimation(m_currentAnimationName.Substring(0, m_currentAnimationName.Length - 1) + m_currentPointData.dir.ToString(), true);
                    }
                }

            }
        }

        public void OnCreate()
        {
            SoleID = gameObject.GetInstanceID();
        }

        public void OnGet()
        {
            // On each reuse, the player is reparented under the "200010" container, the animator
            // is reset, and a one-shot timer of 500 starts the delayed particle.
            transform.SetParent(Singleton<SkyDataManager>.Instance.UseParentResMap["200010"]);
            uiAniamtorScript.Initialized();
            m_framCounter = 0;
            Singleton<TimerManager>.Instance.AddTimer(500, 1, (int times) =>
                {
					if (delayPlayParticle != null)
					{
                        delayPlayParticle.Play();
					}              
                }
            );

        }

        public void OnRecycle()
        {
            m_initialized = false;
        }

        /// <summary>
        /// SetImage is passed to the animator as its callback, so the pose is refreshed through the
        /// animator.
        /// </summary>
        private void PlayAnimation(string animationName, bool isfixedTime)
        {
            uiAniamtorScript.PlayAnimator(animationName, isfixedTime, SetImage);
        }

        public void Revive()
        {
            m_isEnable = true;
            this.gameObject.SetActive(true);
        }

        /// <summary>
        /// The prefab path is SkyGlobal.PlayerPath followed by the resource ID.
        /// </summary>
        public static GameObject Get(int resourceID)
        {
            return Singleton<GameObjectPool>.Instance.GetGameObject(SkyGlobal.PlayerPath + resourceID.ToString(), ResourceType.GameSky);
        }

        /// <summary>
        /// dir counts from 1 like point directions. Nothing happens when there is no weiQiEffect.
        /// </summary>
        private void SetEffect(int dir)
        {
            if (weiQiEffect != null)
            {
                weiQiEffect.transform.localEulerAngles = effectRotation[dir - 1];
                weiQiEffect.transform.localPosition = effectPosition[dir - 1];
            }
        }
        /// <summary>
        /// Solves for x at y on the line from the current point to the target and moves the player
        /// there. A vertical segment keeps its x. For example, (0,0) to (10,-20) gives k=-2 and
        /// b=0, so y=-8 gives x=4.
        /// </summary>
        private Vector3 CalculateX(float y)
        {
            Vector3 temp;
            if (m_pathPointPos[0].x == m_targetPos.x)
            {
                temp = new Vector3(m_pathPointPos[0].x, y, 0);
            }
            else
            {
                float k = (m_targetPos.y - m_pathPointPos[0].y) / (m_targetPos.x - m_pathPointPos[0].x);
                float b = m_targetPos.y - k * m_targetPos.x;
                float x = (y - b) / k;
                temp = new Vector3(x, y, 0);
            }
            transform.localPosition = temp;
            return temp;
        }
    }

    /// <summary>
    /// Sits below a SkyPlayer and turns obstacle hits into game over handling.
    /// </summary>
    public class SkyPlayerCollider : MonoBehaviour
    {
        private SkyPlayer m_skyPlayer;
        /// <summary>
        /// Set when an interstitial was due but not ready. The next game over with one ready then
        /// shows it.
        /// </summary>
        private static bool IsIntersPending;

        public void Awake()
        {
            m_skyPlayer = GetComponentInParent<SkyPlayer>();
        }

        /// <summary>
        /// Static, so the count is shared by every player collider.
        /// </summary>
        private static int GameOverCount = 0;
        void OnCollisionEnter2D(Collision2D coll)
        {

            var skyObstacle = coll.transform.GetComponentInParent<SkyObstacle>();

            // Only enabled obstacles count, and each is disabled at once so it cannot hit twice.
            if (skyObstacle != null && skyObstacle.isEnable == true)
            {
                AudioSurceScript.Get(10002).Play();
                // Spawns a pooled particle at the obstacle. A one-shot timer of 5000 stops it and
                // returns it to the pool.
                GameObject playGo = Singleton<GameObjectPool>.Instance.GetGameObject("Animation/Player/suilie" + SkyGlobal.PlayerID, skyObstacle.transform.position, ResourceType.GameSky);
                playGo.transform.localEulerAngles = new Vector3(-90, 0, 0);
                ParticleSystem particle = playGo.GetComponent<ParticleSystem>();
                particle.Play();
                Singleton<TimerManager>.Instance.AddTimer(5000, 1, (int times) =>
                {
                    particle.Stop();
                    Singleton<GameObjectPool>.Instance.RecycleGameObject(playGo);
                });
                skyObstacle.isEnable = false;
                skyObstacle.PlayAnimation("100051");
                // The rest runs only when SkyMain reports that the game ended with this player.
                if (SkyMain.Instance.GameEnd(m_skyPlayer) == true)
                {
                    SkyMain.Instance.heroHeadObstacle = skyObstacle;
                    Debug.Log("-------开始碰撞------------游戏结束");
                    /*评价*/
                    if (!PlayerPrefs.HasKey("EvaluationPanel"))
                    {
                        PlayerPrefs.SetInt("EvaluationPanel", 0);
                    }
                    // A stored game over count. The rating prompt shows when it reaches 30, 50 or
                    // 70.
                    PlayerPrefs.SetInt("EvaluationPanel", PlayerPrefs.GetInt("EvaluationPanel") + 1);
                    if (PlayerPrefs.GetInt("EvaluationPanel") == 30 || PlayerPrefs.GetInt("EvaluationPanel") == 50 || PlayerPrefs.GetInt("EvaluationPanel") == 70 )
                    {
                        Evaluation.Instance.ShowEvaluation();
                    }

                    /*停留插屏次数加1*/
                    GameOverCount = GameOverCount + 1;

                    // Every 10th game over shows a video if one is ready. Otherwise, every 5th
                    // game over, or any game over while one is pending, shows an interstitial, or
                    // marks one pending if none is ready. At game over 10 with no video, the 10 %
                    // 5 check leads to the interstitial.
                    if (GameOverCount % 10 == 0 && ASCSDKInterface.Instance.GetVideoFlag())
                    {
                        ASCSDKInterface.Instance.OnVideoCallBack = null;
                        ASCSDKInterface.Instance.ShowVideo();
                    }
                    else if (ASCSDKInterface.Instance.GetIntersFlag() && (GameOverCount % 5 == 0 || IsIntersPending))
                    {
                        ASCSDKInterface.Instance.ShowInters("0");
                        if (IsIntersPending)
                            IsIntersPending = false;
                    }
                    else if (!ASCSDKInterface.Instance.GetIntersFlag() && GameOverCount % 5 == 0)
                    {
                        IsIntersPending = true;
                    }
                   
                }
            }
        }
    }
}
