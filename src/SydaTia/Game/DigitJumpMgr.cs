/*
 * Spawns pooled number popups at a world point's UI position under the top panel and tracks them
 * so each can go back to the loader's pool singly or all at once.
 */
using UnityEngine;
using System.Collections.Generic;
using Qarth;
using DG.Tweening;

namespace SydaTia.Game
{
    public class DigitJumpMgr : TSingleton<DigitJumpMgr>
    {
        List<GameObject> m_Obj = new List<GameObject> (); 

        public DigitJumpMgr ()
        {
        }

        public override void OnSingletonInit ()
        {
            m_Obj.Clear ();
            m_RandonSide = 0;
        }
      

        public void ShowJumpDigit (Vector3 worldPos, int jumpSum)
        {
            GameObject obj = UILoader.S.SpawDigitJump ();
            m_Obj.Add (obj);
            obj.transform.SetParent (TopUIPanelMgr.S.GetTopUIPanel ().transform);
            Vector3 pos = PosTools.S.GetUIPosBy3DPosInWorldCam (worldPos);
            obj.GetComponent<AtkMonsterDigitJump> ().SetJumpInfo (pos, jumpSum);
        }

        public void RecycleObj (GameObject obj)
        {
            // Only listed objects are recycled, so a second call on the same object does nothing.
            if (m_Obj.Contains (obj)) {
                m_Obj.Remove (obj);
                UILoader.S.RecycleObj (obj);
            }
        }

        public void RecycleAllObj ()
        {
            int count = m_Obj.Count;
            // The count is read first and index 0 is always taken, because each RecycleObj call
            // removes that entry and shifts the list down.
            for (int i = 0; i < count; i++) {
                this.RecycleObj (m_Obj [0]);
            }
        }

        public static int m_RandonSide = 0;

    }
}
