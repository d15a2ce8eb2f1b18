/*
 * Empty component whose attribute makes Unity require an EntityController on the same GameObject.
 */
using UnityEngine;

namespace SydaTia.Game {
    [RequireComponent(typeof(EntityController))]
    public class EntityView : MonoBehaviour {
    }

}
