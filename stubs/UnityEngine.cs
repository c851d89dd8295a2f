// Stand-in for the Unity engine: only the UnityEngine members the scripts call, plus the frame loop.
// No renderer and no physics: the main camera looks down the x axis, a unit a pixel, and a raycast hits where it starts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 MoveTowards(Vector3 from, Vector3 to, float maxDistance)
		{
			Vector3 d = new Vector3(to.x - from.x, to.y - from.y, to.z - from.z);
			float m = d.magnitude;
			if (m <= maxDistance) return to;
			float f = maxDistance / m;
			return new Vector3(from.x + d.x * f, from.y + d.y * f, from.z + d.z * f);
		}
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public class Transform { public Vector3 position; }
	public class Rigidbody { public Vector3 velocity; }
	public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public class Collision { public GameObject gameObject; }
	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { public Vector3 point; }
	public static class Time { public static float deltaTime; }
	public static class Screen { public static bool showCursor; }
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public static class Input
	{
		//! The button released in this frame, -1 for none.
		public static int buttonUp = -1;
		public static Vector3 mousePosition;
		public static bool GetMouseButtonUp(int button) { return button == buttonUp; }
	}

	public class Camera
	{
		public static Camera main = new Camera();
		public Ray ScreenPointToRay(Vector3 p) { return new Ray { origin = new Vector3(0, p.y, p.x) }; }
	}

	public static class Physics
	{
		/// <summary>
		/// This returns true even when nothing lies along the ray, unlike Unity, which returns
		/// false on a miss.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit) { hit = new RaycastHit { point = ray.origin }; return true; }
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static bool quit;
		/// <summary>
		/// Any name is accepted here, unlike Unity, which logs an error for a level that is not in
		/// the build.
		/// </summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Engine.objects.RemoveAll(o => !o.kept);
		}
		public static void Quit() { quit = true; }
	}

	public class GameObject
	{
		public Transform transform = new Transform();
		internal bool kept, started;
		internal float destroyAt = float.MaxValue;
		public GameObject gameObject { get { return this; } }

		public GameObject()
		{
			Engine.objects.Add(this);
			SendMessage("Awake");
		}

		//! Calls the named method, private ones too, as the engine sends its messages.
		public object SendMessage(string name, params object[] args)
		{
			MethodInfo m = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A missing method gives null here without error, unlike Unity's SendMessage, which
			// returns nothing and by default logs an error when no receiver has the method.
			return m == null ? null : m.Invoke(this, args);
		}

		public static void Destroy(GameObject obj, float t) { obj.destroyAt = Engine.time + t; }
		public static void DontDestroyOnLoad(GameObject obj) { obj.kept = true; }
	}

	public class MonoBehaviour : GameObject
	{
		public Rigidbody rigidbody = new Rigidbody();
		public void StartCoroutine(string name, object value) { Engine.Resume(this, (IEnumerator)SendMessage(name, value)); }
	}

	//! The engine's frame loop.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static float time;
		static List<(GameObject owner, IEnumerator routine, float wake)> coroutines = new List<(GameObject, IEnumerator, float)>();

		internal static void Resume(GameObject owner, IEnumerator e)
		{
			if (!e.MoveNext()) return;
			WaitForSeconds w = e.Current as WaitForSeconds;
			coroutines.Add((owner, e, time + (w == null ? 0 : w.seconds)));
		}

		//! Runs one frame of deltaTime seconds.
		public static void Frame(float deltaTime)
		{
			time += deltaTime;
			Time.deltaTime = deltaTime;
			foreach (GameObject o in objects.ToArray())
			{
				if (!o.started) { o.started = true; o.SendMessage("Start"); }
				o.SendMessage("Update");
			}
			foreach (var c in coroutines.ToArray())
			{
				if (c.wake > time) continue;
				coroutines.Remove(c);
				if (objects.Contains(c.owner)) Resume(c.owner, c.routine);
			}
			objects.RemoveAll(o => o.destroyAt <= time);
			Input.buttonUp = -1;
		}
	}
}
