/*
 * A base behaviour whose Awake is virtual and empty, for subclasses to override.
 */
using UnityEngine;

namespace SydaTia.Game
{
    public class EventObj : MonoBehaviour
    {
        protected virtual void Awake()
        { }
    }
}
