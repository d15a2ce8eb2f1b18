/*
 * Subclasses put their setup in Init, which Awake calls after base Awake finishes.
 */
using UnityEngine;

namespace SydaTia.Game {
    public abstract class EntityController : EventObj {
        protected override void Awake() {
            base.Awake();

            Init();
        }

        protected abstract void Init();
    }
}
