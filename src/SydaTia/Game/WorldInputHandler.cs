/*
 * Turns touch gestures into world rotation while enabled. A touch start sets the rotation speed to
 * zero, a drag rotates the world by its direction and speed, and a release starts the rotation
 * slowdown. It registers as a touch observer in Start and unregisters in OnDestroy.
 */
using Qarth;
using UnityEngine;
using HedgehogTeam.EasyTouch;

namespace SydaTia.Game
{
    public class WorldInputHandler : MonoBehaviour, IInputObserver
    {
        private bool m_IsEnabled = true;
        public bool IsEnabled { get { return m_IsEnabled; } set { m_IsEnabled = value; } }

        private void Start()
        {
            InputMgr.S.AddTouchObserver(this);
        }

        private void OnDestroy()
        {
            InputMgr.S.RemoveTouchObserver(this);
        }

        public void On_Drag(Gesture gesture, bool isTouchStartFromUI)
        {
            // Drags that begin on UI are ignored, as are drags made while the UI manager reports
            // more than the main UI.
            if (!m_IsEnabled || isTouchStartFromUI ||
                !UIMgr.S.IsOnlyExistMainUI())
                return;

            Vector2 direction = gesture.swipeVector.normalized;

            // Requiring a positive deltaTime guards the division below.
            if (gesture.deltaTime > 0 &&
                !gesture.IsOverUIElement())
            {
                // Speed is measured in screen widths per second: a 54-pixel move on a
                // 1080-pixel-wide screen over 0.02 s gives 54 / 1080 / 0.02 = 2.5.
                float speed = Vector2.Distance(
                    gesture.deltaPosition, Vector2.zero) / Screen.width / gesture.deltaTime;

                WorldController.S.Rotate(direction.x, direction.y, speed);
            }
        }

        public void On_TouchDown(Gesture gesture)
        { }

        public void On_TouchStart(Gesture gesture)
        {
            if (!m_IsEnabled)
                return;

            WorldController.S.RotateSpeed = 0;
        }

        public void On_TouchUp(Gesture gesture)
        {
            if (!m_IsEnabled)
                return;

            WorldController.S.StartRotateDecrease();
        }

        public void On_LongTap(Gesture gesture)
        { }
    }
}
