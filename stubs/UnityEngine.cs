// Stand-in for the Unity engine, with the members that are called; MonoBehaviour.RunFrame runs one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	/// <summary>
	/// Unity removes the object at the end of the frame and stops its Update calls and coroutines.
	/// This stub only sends OnDestroy to each component, and its behaviours keep being updated.
	/// </summary>
	public static void Destroy(GameObject obj)
	{
		foreach (Component c in obj.m_Components)
			Call(c, "OnDestroy");
	}

	// Unity sends its messages to private methods too.
	internal static void Call(object target, string message) =>
		target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
}

public class GameObject : Object
{
	public Transform transform;
	internal List<Component> m_Components = new();

	public GameObject(string name) => transform = AddComponent<Transform>();

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		m_Components.Add(component);
		if (component is MonoBehaviour b)
			MonoBehaviour.s_Behaviours.Add(b);
		Call(component, "Awake");
		return component;
	}

	public T GetComponent<T>() => m_Components.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
	internal static List<MonoBehaviour> s_Behaviours = new();
	static List<(IEnumerator routine, float resumeAt)> s_Coroutines = new();
	static float s_Time;
	bool m_Started;

	public void StartCoroutine(IEnumerator routine) => Resume(routine);

	static void Resume(IEnumerator routine)
	{
		if (routine.MoveNext())
			s_Coroutines.Add((routine, s_Time + ((routine.Current as WaitForSeconds)?.m_Seconds ?? 0)));
	}

	public static void RunFrame(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		s_Time += deltaTime;
		foreach (MonoBehaviour b in s_Behaviours.Where(b => !b.m_Started).ToArray())
		{
			b.m_Started = true;
			Call(b, "Start");
		}
		foreach (MonoBehaviour b in s_Behaviours.ToArray())
			Call(b, "Update");
		foreach (var c in s_Coroutines.Where(c => c.resumeAt <= s_Time).ToArray())
		{
			s_Coroutines.Remove(c);
			Resume(c.routine);
		}
	}
}

public class Transform : Component
{
	public Vector3 localPosition;
	public Quaternion rotation = Quaternion.Identity;
	Transform m_Parent;
	List<Transform> m_Children = new();

	public int childCount => m_Children.Count;
	public Transform GetChild(int index) => m_Children[index];

	public void SetParent(Transform parent)
	{
		m_Parent?.m_Children.Remove(this);
		(m_Parent = parent).m_Children.Add(this);
	}

	// The axis is taken in world space.
	public void Rotate(Vector3 axis, float angle, Space relativeTo) =>
		rotation = Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(new(axis.x, axis.y, axis.z)), angle * MathF.PI / 180) * rotation;
}

public enum Space { World }

public class Renderer : Component
{
	public Material sharedMaterial;
	/// <summary>
	/// In Unity, reading material gives this renderer its own copy of the shared material; this
	/// stub returns the shared one itself.
	/// </summary>
	public Material material { get => sharedMaterial; set => sharedMaterial = value; }
}

public class Material { }

// Orthographic with a size of 5, at the origin and looking along z.
public class Camera : Component
{
	public Vector3 WorldToScreenPoint(Vector3 p) =>
		new Vector3(p.x * Screen.height / 10 + Screen.width / 2, p.y * Screen.height / 10 + Screen.height / 2, p.z);
}

public struct Vector2
{
	public float x, y;
	public Vector2(float x, float y) => (this.x, this.y) = (x, y);
	public static Vector2 zero => new Vector2(0, 0);
	/// <summary>
	/// A zero vector gives NaN parts here, while Unity returns a zero vector.
	/// </summary>
	public Vector2 normalized => new Vector2(x / Distance(this, zero), y / Distance(this, zero));
	public static float Distance(Vector2 a, Vector2 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
	public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	public override string ToString() => $"({x}, {y})";
}

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public static class Screen { public const int width = 1080, height = 1920; }

public static class Time { public static float deltaTime { get; internal set; } }

public class WaitForSeconds
{
	internal float m_Seconds;
	public WaitForSeconds(float seconds) => m_Seconds = seconds;
}

public class SerializeField : Attribute { }

public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
