/*
 * Builds a small scene and drives the game scripts by hand, printing what each one does. Make puts
 * each component on a new GameObject of its own. Time moves only through MonoBehaviour.RunFrame,
 * so Start, Update and clip timers run only at those calls. Touches go straight into the InputMgr
 * singleton as one press, one drag and one release.
 */
using System;
using System.Reflection;
using HedgehogTeam.EasyTouch;
using Qarth;
using SydaTia.Game;
using UnityEngine;
using UnityEngine.UI;

T Make<T>() where T : Component, new() => new GameObject("").AddComponent<T>();

Renderer cloud = Make<Renderer>(), group = Make<Renderer>();
cloud.sharedMaterial = new Material();
for (int i = 0; i < 3; i++)
	Make<Renderer>().transform.SetParent(group.transform);
cloud.gameObject.AddComponent<CloudsShareMat>().CloudGroupList.Add(group);
WorldController world = Make<WorldController>();
world.gameObject.AddComponent<WorldInputHandler>();
PosTools.S.WorldCam = Make<Camera>();
PlaySkeletonAnim anim = Make<PlaySkeletonAnim>();
ShowBoosterPanel panel = anim.gameObject.AddComponent<ShowBoosterPanel>();
// m_Anim is private to ShowBoosterPanel, so reflection is used to wire the panel to its animator.
panel.GetType().GetField("m_Anim", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, anim);
MonoBehaviour.RunFrame(0);
for (int i = 0; i < 3; i++)
	Console.WriteLine($"Cloud {i} shares the material: {group.transform.GetChild(i).GetComponent<Renderer>().material == cloud.sharedMaterial}");

Vector2 move = new Vector2(54, 0);
InputMgr.S.On_TouchStart(new Gesture());
// A 54-pixel drag in 0.05 s gives speed 54 / 1080 / 0.05 = 1. After release the speed falls by 1
// per second, so the 0.25 s frames turn the world 33.75°, then 56.25° and then 67.5° in all before
// it stops.
InputMgr.S.On_Drag(new Gesture { swipeVector = move, deltaPosition = move, deltaTime = 0.05f });
InputMgr.S.On_TouchUp(new Gesture());
while (world.RotateSpeed > 0)
{
	MonoBehaviour.RunFrame(0.25f);
	Console.WriteLine($"World speed {world.RotateSpeed}, turned {Math.Acos(world.transform.rotation.W) * 360 / Math.PI:0}°");
}

Transform top = TopUIPanelMgr.S.GetTopUIPanel().transform;
// World (1, 2) maps to UI (192, 384): 192 pixels per world unit, measured from the screen centre.
DigitJumpMgr.S.ShowJumpDigit(new Vector3(1, 2, 0), 30);
DigitJumpMgr.S.ShowJumpDigit(new Vector3(-2, -1, 0), 7);
for (int i = 0; i < 2; i++)
	Console.WriteLine($"Digit {top.GetChild(i).GetComponent<Text>().text} at {(Vector2)top.GetChild(i).localPosition}");

UIMgr.S.OpenPanel(panel, 2);
for (float t = 0; t <= 2.5f; t += 0.5f, MonoBehaviour.RunFrame(0.5f))
	Console.WriteLine($"{t} s: {anim.AnimName ?? "no clip"}, closed {UIMgr.S.IsOnlyExistMainUI()}");

Image icon = Make<Image>();
Text label = Make<Text>();
icon.preferredWidth = 40;
label.preferredWidth = 100;
UICenterHelper.CenterImageWithText(icon, label, 10);
Console.WriteLine($"Icon at {icon.transform.localPosition.x}, label at {label.transform.localPosition.x}");
