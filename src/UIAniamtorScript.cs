/*
 * Moves a character along named AnimationCurves rather than through an Animator. Initialized
 * builds name-to-curve maps for y (height) and z (collider gate) from paired inspector lists, and
 * must run before PlayAnimator. PlayAnimator selects curves and rewrites the y curve's end value.
 * Each frame Update rotates heroRotation, advances time, places the object from the y curve and
 * toggles the player collider from the z curve. Once time passes SkyGlobal.JumpTime it calls Stop,
 * which resets curves, positions and time and then invokes the stop callback.
 */
using GameSkyLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIAniamtorScript : MonoBehaviour
{
    public delegate void StopCallBack();

    public BoxCollider2D GoldBox;

    public GameObject heroRotation;
    public GameObject heroPosition;

    /// <summary>
    /// 玩家碰到障碍物的时候禁用玩家交互组件，避免重复触发碰撞。
    /// </summary>
    private SkyPlayerCollider m_playerCollider;

    #region AnimationCurve相关
    /// <summary>
    /// Animation的AnimationCurve相关
    /// </summary>
    public List<string> animationCurveNames_y;
    /// <summary>
    /// Paired by index with animationCurveNames_y; only the first min(count) pairs are mapped.
    /// </summary>
    public List<AnimationCurve> animationCurves_y;

    Dictionary<string, AnimationCurve> m_animationCurveMap_y = new Dictionary<string, AnimationCurve>();
    AnimationCurve m_currentAnimationCurve_y = null;

    public List<string> animationCurveNames_z;
    public List<AnimationCurve> animationCurves_z;

    Dictionary<string, AnimationCurve> m_animationCurveMap_z = new Dictionary<string, AnimationCurve>();
    AnimationCurve m_currentAnimationCurve_z = null;
    #endregion

    /// <summary>
    /// m_currentPos is the accumulated base height for chained jumps; m_lastCurrentPos is the last
    /// offset evaluated from the y curve.
    /// </summary>
    public Vector3 m_currentPos = Vector3.zero;
    public Vector3 m_lastCurrentPos = Vector3.zero;

    StopCallBack m_stopCallBack = null;
    
    /// <summary>
    /// True from PlayAnimator until Stop, so IsPlayed reports that a play is in progress.
    /// </summary>
    bool m_isEnd = false;
    float m_currentCurveTime = 0f;
    /// <summary>
    /// Unlike m_currentCurveTime, this is not reset by Stop, only at the end of a full jump in
    /// Update.
    /// </summary>
    public float totalCurveTime = 0f;

    public float angle = 0.0f;
    public float useAngel = 0.0f;

    public void Initialized()
    {
        if (m_playerCollider == null)
        {
            // Requires a SkyPlayerCollider in the children; Stop and Update use it without a null
            // check.
            m_playerCollider = gameObject.GetComponentInChildren<SkyPlayerCollider>();
        }

        m_animationCurveMap_y.Clear();
        for (int i = 0; i != Math.Min(animationCurveNames_y.Count, animationCurves_y.Count); i++)
        {
            // Dictionary.Add throws ArgumentException on a duplicate name.
            m_animationCurveMap_y.Add(animationCurveNames_y[i], animationCurves_y[i]);
        }

        m_animationCurveMap_z.Clear();
        for (int i = 0; i != Math.Min(animationCurveNames_z.Count, animationCurves_z.Count); i++)
        {
            m_animationCurveMap_z.Add(animationCurveNames_z[i], animationCurves_z[i]);
        }
    }

    /// <summary>
    /// 获取当前播放的时间
    /// </summary>
    public float GetTime()
    {
        return m_currentCurveTime;
    }

    public bool IsPlayed()
    {
        return m_isEnd;
    }

    private void OnDestroy()
    {
    }

    /// <summary>
    /// 播放一个动画。
    /// </summary>
    /// <param name="stateName">动画的名称。</param>
    /// <param name="isFixedTime">是否在上次播放的基础上继续播放，否则重新播放一个新动画。</param>
    public void PlayAnimator(string stateName, bool isFixedTime, StopCallBack stopDelegate = null)
    {
        // The callback is replaced before the same-state check, so repeating the current state
        // still swaps the callback.
        m_stopCallBack = stopDelegate;
        if (stateName == CurrentAnimatorStateName)
            return;
        m_isEnd = true;

        // 如果不延续上次的动画，则从0开始播放。
        if (!isFixedTime) m_currentCurveTime = 0;

        PlayAnimator(stateName, m_currentCurveTime);
    }

    void PlayAnimator(string stateName, float inFixedTime)
    {
        if (m_animationCurveMap_y.ContainsKey(stateName))
        {
            // Starting from time 0 folds the previous frame's offset into the base. With base 0
            // and last offset 1.5, the base becomes 1.5.
            if (inFixedTime == 0) m_currentPos += m_lastCurrentPos;

            m_currentAnimationCurve_y = m_animationCurveMap_y[stateName];

            // Replaces the last key with one at the same time but value -base, so base + curve
            // ends at 0. With base 1.5, the key becomes -1.5. AnimationCurve is a reference type,
            // so this also edits the curve in the inspector list.
            Keyframe key = new Keyframe(m_currentAnimationCurve_y.keys[m_currentAnimationCurve_y.keys.Length - 1].time, -m_currentPos.y);
            m_currentAnimationCurve_y.RemoveKey(m_currentAnimationCurve_y.keys.Length - 1);
            m_currentAnimationCurve_y.AddKey(key);
        }

        if (m_animationCurveMap_z.ContainsKey(stateName))
        {
            // If the name has no z entry, the previously selected z curve stays, or null if none
            // was selected.
            m_currentAnimationCurve_z = m_animationCurveMap_z[stateName];
        }

        // Set even when neither map knows the name, which still makes Update run.
        CurrentAnimatorStateName = stateName;
    }

    /// <summary>
    /// 停止当前正动画。
    /// </summary> 
    public void Stop()
    {
        CurrentAnimatorStateName = string.Empty;

        // Returns every y curve's last key to value 0, undoing the rewrite made by PlayAnimator.
        for(int i=0; i < animationCurves_y.Count; ++i)
        {
            Keyframe key = new Keyframe(animationCurves_y[i].keys[animationCurves_y[i].keys.Length - 1].time, 0);
            animationCurves_y[i].RemoveKey(animationCurves_y[i].keys.Length - 1);
            animationCurves_y[i].AddKey(key);
        }
        
        m_currentAnimationCurve_y = null;
        m_currentAnimationCurve_z = null;

        m_isEnd = false;

        m_currentPos = Vector3.zero;
        m_lastCurrentPos = Vector3.zero;
        transform.localPosition = Vector3.zero;

        m_playerCollider.gameObject.SetActive(true);

        m_currentCurveTime = 0;

        if(m_stopCallBack != null)
        {
            // Runs after all state is cleared, so the callback can start a new PlayAnimator.
            m_stopCallBack();
        }
    }

    /// <summary>
    /// 当前播放的动画状态名称
    /// </summary>
    public string CurrentAnimatorStateName { get; private set; }

    void Update()
    {
        if (string.IsNullOrEmpty(CurrentAnimatorStateName)) return;

        // Turns angle / JumpTime degrees per second, so one full jump adds about angle degrees.
        // With angle 360 and JumpTime 0.5, that is 720 degrees per second.
        heroRotation.transform.Rotate(Time.deltaTime * (1f / SkyGlobal.JumpTime * angle), 0, 0, Space.World);
        useAngel += Time.deltaTime * (1f / SkyGlobal.JumpTime * angle);

        m_currentCurveTime += Time.deltaTime;
        totalCurveTime += Time.deltaTime;

        if (m_currentAnimationCurve_y != null)
        {
            Vector3 curveOffset = new Vector3(0f, m_currentAnimationCurve_y.Evaluate(m_currentCurveTime), 0);
            m_lastCurrentPos = curveOffset;
            // When base plus offset is below 0, the base is dropped. With base 1 and offset -1.2,
            // y becomes -1.2.
            if ((m_currentPos + curveOffset).y < 0)
            {
                transform.localPosition = curveOffset;
            }
            else
            {
                transform.localPosition = m_currentPos + curveOffset;
            }
        }

        // Requires a z curve; the collider is active only while the z curve's value is below 0.1.
        m_playerCollider.gameObject.SetActive(m_currentAnimationCurve_z.Evaluate(m_currentCurveTime) < 0.1f);
         
        if (m_currentCurveTime > SkyGlobal.JumpTime)
        {
            Stop();
            m_playerCollider.gameObject.SetActive(true);
            // This reset lives here rather than in Stop, so an external Stop call keeps
            // totalCurveTime.
            totalCurveTime = 0f;
            m_isEnd = false;
        }
    }
}
