using UnityEngine;

namespace SydaTia.Game
{
    public class WorldController : EntityController
    {
        public static WorldController S { get; private set; }

        // Speed lost each second while slowing.
        [SerializeField]
        float m_RotateDecrease = 1;

        WorldData m_Data;
        Vector3 m_Axis;
        bool m_IsDecreasing;

        public float RotateSpeed { get; set; }

        protected override void Init()
        {
            S = this;
            m_Data = new WorldData(this);
        }

        // Turns about the axis across the drag; a drag across the whole screen turns it half round.
        public void Rotate(float x, float y, float speed)
        {
            m_Axis = new Vector3(y, -x, 0);
            RotateSpeed = speed;
            m_IsDecreasing = false;
        }

        public void StartRotateDecrease()
        {
            m_IsDecreasing = true;
        }

        void Update()
        {
            if (m_IsDecreasing)
                RotateSpeed = System.Math.Max(0, RotateSpeed - m_RotateDecrease * Time.deltaTime);
            if (RotateSpeed > 0)
                transform.Rotate(m_Axis, RotateSpeed * 180 * Time.deltaTime, Space.World);
        }
    }
}
