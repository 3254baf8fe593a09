using UnityEngine;

namespace UGUILibrary
{
    public enum UIAnimatorEventType
    {
        AnimatorEnd
    }

    /// <summary>
    /// Plays a widget's animations on its Animator; when one that does not loop ends, the event set
    /// for AnimatorEnd is sent through UIEventManager.
    /// </summary>
    public class UIAnimationScript : MonoBehaviour
    {
        private Animator m_animator;
        private string m_playing;
        private UIEvent m_endEvent;

        public void Initialize(UIFormScript form)
        {
            m_animator = GetComponent<Animator>();
        }

        public void SetAnimationEvent(UIAnimatorEventType eventType, UIEventID eventID, UIEventParams eventParams)
        {
            m_endEvent = new UIEvent { eventID = eventID, eventParams = eventParams, srcWidget = gameObject };
        }

        /// <summary>
        /// The animation already playing restarts only when forced.
        /// </summary>
        public void PlayAnimation(string animationName, bool isForce)
        {
            if (isForce || animationName != m_playing)
            {
                m_playing = animationName;
                m_animator.Play(animationName);
            }
        }

        private void Update()
        {
            if (m_playing == null)
            {
                return;
            }
            AnimatorStateInfo info = m_animator.GetCurrentAnimatorStateInfo(0);
            if (!info.loop && info.normalizedTime >= 1f)
            {
                m_playing = null;
                if (m_endEvent != null)
                {
                    Singleton<UIEventManager>.Instance.DispatchUIEvent(m_endEvent);
                }
            }
        }
    }
}
