/*
 * Times clips without drawing them. PlayAnim stores the name, a countdown of m_AnimLength seconds
 * (endless when looping) and a callback. Update clears the name before calling the callback, so
 * the callback may start the next clip.
 */
using System;
using UnityEngine;

namespace SydaTia.Game
{
    public class PlaySkeletonAnim : MonoBehaviour
    {
        [SerializeField]
        float m_AnimLength = 1;

        float m_TimeLeft;
        Action m_OnComplete;

        // The clip playing, or null.
        public string AnimName { get; private set; }

        public void PlayAnim(string animName, bool loop, Action onComplete)
        {
            AnimName = animName;
            m_TimeLeft = loop ? float.PositiveInfinity : m_AnimLength;
            m_OnComplete = onComplete;
        }

        void Update()
        {
            if (AnimName != null && (m_TimeLeft -= Time.deltaTime) <= 0)
            {
                AnimName = null;
                if (m_OnComplete != null)
                    m_OnComplete();
            }
        }
    }
}
