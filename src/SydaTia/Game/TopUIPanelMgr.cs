/*
 * A singleton holding one GameObject, made when the manager is built, that serves as the top UI
 * panel.
 */
using Qarth;
using UnityEngine;

namespace SydaTia.Game
{
    public class TopUIPanelMgr : TSingleton<TopUIPanelMgr>
    {
        GameObject m_TopUIPanel = new GameObject("TopUIPanel");

        public GameObject GetTopUIPanel()
        {
            return m_TopUIPanel;
        }
    }
}
