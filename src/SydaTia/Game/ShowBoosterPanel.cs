/*
 * Plays a skeleton animation chosen by the integer passed as the first open argument, then closes
 * the panel when that animation finishes: 0 plays speed, 1 plays boost, and 2 plays both in
 * sequence.
 */
namespace SydaTia.Game
{
    using DG.Tweening;
    using Qarth;
    using UnityEngine;
    using UnityEngine.UI;
    public class ShowBoosterPanel : AbstractPanel
    {
        [SerializeField]
        PlaySkeletonAnim m_Anim;
        int m_Type;

        protected override void OnPanelOpen(params object[] args)
        {


            if (args == null || args.Length == 0)
            {
                return;
            }
            // Unboxing needs a boxed int here, and any other argument type throws.
            m_Type = (int)args[0];

            ShowAnim(m_Type);

        }

        void ShowAnim(int Type)
        {
            // Any other value plays nothing and leaves the panel open.
            if (Type == 1)
            {
                m_Anim.PlayAnim("boost", false, CloseSelfPanel);
            }
            else if (Type == 0)
            {
                m_Anim.PlayAnim("speed", false, CloseSelfPanel);
            }
            else if (Type == 2)
            {
                StartCoroutine(DoPlayAnim());
            }

        }

        System.Collections.IEnumerator DoPlayAnim()
        {
            // This clip has no close callback, so the panel stays open until boost ends.
            m_Anim.PlayAnim("speed", false, null);
            yield return new WaitForSeconds(1.1f);
            m_Anim.PlayAnim("boost", false, CloseSelfPanel);
        }

        void OnAnimComplete(int v)
        {
            CloseSelfPanel();
        }

    }
}
