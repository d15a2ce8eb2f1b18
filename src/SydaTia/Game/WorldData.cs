/*
 * Entity data holding a world radius, which defaults to 300 and is freely readable and writable.
 */
namespace SydaTia.Game
{
    public class WorldData : EntityData
    {
        private float m_WorldRadius = 300;

        public WorldData(WorldController controller) : base(controller)
        { }

        public float WorldRadius
        {
            get { return m_WorldRadius; }
            set { m_WorldRadius = value; }
        }
    }
}
