/*
 * Data holder that keeps the controller passed in, for subclasses to use.
 */
using UnityEngine;

namespace SydaTia.Game {
    public class EntityData {

        protected EntityController m_Controller;

        public EntityData(EntityController controller) {
            m_Controller = controller;
        }
    }
}
