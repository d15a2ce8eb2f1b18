/*
 * An entity view subclass whose only member is an empty constructor.
 */
using DG.Tweening;
using UnityEngine;

namespace SydaTia.Game
{
    public class ShipView : EntityView
    {
        public ShipView()
        { }
    }
}
