// Stand-in for EasyTouch: the gesture that InputMgr hands to its observers.
using UnityEngine;

namespace HedgehogTeam.EasyTouch;

public class Gesture
{
	public Vector2 swipeVector, deltaPosition;
	public float deltaTime;
	public bool overUIElement;
	public bool IsOverUIElement() => overUIElement;
}
