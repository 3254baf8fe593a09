using System;
using UnityEngine;

namespace UGUILibrary
{
    /// <summary>
    /// Plays states on the object's Animator; a state that does not loop calls back when it ends.
    /// </summary>
    public class UIAnimatorScript : MonoBehaviour
    {
        private Animator m_animator;
        private Action m_onEnd;

        public void Initialize()
        {
            m_animator = GetComponent<Animator>();
        }

        public void PlayAnimator(string stateName, Action onEnd)
        {
            m_onEnd = onEnd;
            m_animator.Play(stateName);
        }

        private void Update()
        {
            if (m_onEnd == null)
            {
                return;
            }
            AnimatorStateInfo info = m_animator.GetCurrentAnimatorStateInfo(0);
            if (!info.loop && info.normalizedTime >= 1f)
            {
                Action onEnd = m_onEnd;
                m_onEnd = null;
                onEnd();
            }
        }
    }
}
