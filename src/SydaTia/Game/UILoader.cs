/*
 * Pools digit-jump objects in a stack. SpawDigitJump reuses the most recently recycled object if
 * there is one; otherwise it builds a new one carrying Text and AtkMonsterDigitJump. RecycleObj
 * only pushes the object back, without changing it.
 */
using System.Collections.Generic;
using Qarth;
using UnityEngine;
using UnityEngine.UI;

namespace SydaTia.Game
{
    public class UILoader : TSingleton<UILoader>
    {
        Stack<GameObject> m_DigitJumpPool = new Stack<GameObject>();

        public GameObject SpawDigitJump()
        {
            if (m_DigitJumpPool.Count > 0)
                return m_DigitJumpPool.Pop();

            GameObject obj = new GameObject("DigitJump");
            obj.AddComponent<Text>();
            obj.AddComponent<AtkMonsterDigitJump>();
            return obj;
        }

        public void RecycleObj(GameObject obj)
        {
            m_DigitJumpPool.Push(obj);
        }
    }
}
