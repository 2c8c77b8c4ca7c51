// Stand-in for the Unity engine: only the members this game calls, and a frame loop (Engine.Frame).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) => (this.x, this.y) = (x, y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		/// <summary>
		/// Exact equality; Unity's Vector3 == treats vectors closer than about 1e-5 as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object obj) => obj is Vector3 v && this == v;
		public override int GetHashCode() => HashCode.Combine(x, y, z);
		public static float SqrMagnitude(Vector3 v) => v.x * v.x + v.y * v.y + v.z * v.z;

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
	}

	public class Object
	{
		internal bool m_destroyed;

		/// <summary>
		/// Only sets a flag, so the object tests false at once; Unity defers destruction until
		/// after the current update loop.
		/// </summary>
		public static void Destroy(Object obj) => obj.m_destroyed = true;

		public static implicit operator bool(Object obj) => obj != null && !obj.m_destroyed;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> m_components = new();
		internal bool m_active = true;
		public Transform transform;

		public GameObject()
		{
			transform = AddComponent<Transform>();
			Engine.s_objects.Add(this);
		}

		public T AddComponent<T>() where T : Component
		{
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			m_components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() => m_components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => m_active = value;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position, localScale;
	}

	public class SpriteRenderer : Component
	{
		public bool enabled;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Camera : Component
	{
		public static Camera main;
		public float orthographicSize = 5f;

		/// <summary>
		/// Set by whichever camera wakes last; Unity's Camera.main is the enabled camera tagged
		/// MainCamera.
		/// </summary>
		private void Awake() => main = this;
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Handheld
	{
		/// <summary>
		/// Prints a line; Unity vibrates the device.
		/// </summary>
		public static void Vibrate() => Console.WriteLine("The device vibrates.");
	}

	public enum KeyCode
	{
		None,
		W,
		A,
		S,
		D,
		Space
	}

	public static class Input
	{
		internal static KeyCode s_key;

		public static bool GetKeyDown(KeyCode key) => key == s_key;
	}

	public static class Engine
	{
		public static readonly List<GameObject> s_objects = new();

		internal static void Call(Component component, string method) =>
			component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);

		public static void Frame(float deltaTime, KeyCode key = KeyCode.None)
		{
			Time.deltaTime = deltaTime;
			Input.s_key = key;
			s_objects.RemoveAll(obj => !obj);
			foreach (GameObject obj in s_objects.ToArray())
			{
				foreach (MonoBehaviour behaviour in obj.m_components.OfType<MonoBehaviour>().ToArray())
				{
					if (obj.m_active && obj)
					{
						Call(behaviour, "Update");
					}
				}
			}
			Input.s_key = KeyCode.None;
		}
	}
}
