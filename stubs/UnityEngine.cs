// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): only what the scripts call, plus what the engine
// does for them (Awake / OnEnable / OnDisable, SendMessage). The host sends Start, Update and OnCollisionEnter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void Destroy (Object obj)
		{
			// Removes the component at once and does nothing for a GameObject, unlike Unity, which
			// destroys either after the current frame.
			if (obj is Component c)
				c.gameObject.components.Remove (c);
		}

		public static implicit operator bool (Object obj)
		{
			// Only a null reference is false here; in Unity a destroyed object also tests false.
			return obj != null;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public void SetActive (bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			SendMessage (value ? "OnEnable" : "OnDisable");
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			// Awake runs even when the object is inactive, unlike Unity, which waits until the
			// object is activated.
			Send (c, "Awake", null);
			if (activeSelf)
				Send (c, "OnEnable", null);
			return c;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ())
				Send (c, methodName, value);
		}

		static void Send (Component c, string methodName, object value)
		{
			MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// Components lacking the method are skipped and nothing is reported when none has it;
			// Unity's SendMessage by default logs an error in that case.
			if (m != null)
				m.Invoke (c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new[] { value }, null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.gameObject.GetComponent<T> ();
				if (c != null)
					return c;
			}
			return default (T);
		}

		public T[] GetComponentsInChildren<T> ()
		{
			// Inactive children are included here; Unity leaves them out unless asked to include
			// them.
			return gameObject.components.OfType<T> ()
				.Concat (transform.children.SelectMany (child => child.GetComponentsInChildren<T> ())).ToArray ();
		}
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion localRotation = new Quaternion (0, 0, 0, 1);
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal List<Transform> children = new List<Transform> ();
		Transform _parent;

		public Transform parent {
			get { return _parent; }
			set {
				_parent?.children.Remove (this);
				_parent = value;
				_parent?.children.Add (this);
			}
		}

		// Angles in degrees, turned about z, then x, then y.
		public Vector3 localEulerAngles {
			get {
				Quaternion q = localRotation;
				return new Vector3 (Deg (Math.Asin (2 * (q.w * q.x - q.y * q.z))),
					Deg (Math.Atan2 (2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y))),
					Deg (Math.Atan2 (2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z))));
			}
			set {
				double h = Math.PI / 360;
				float sx = (float)Math.Sin (value.x * h), cx = (float)Math.Cos (value.x * h), sy = (float)Math.Sin (value.y * h),
					cy = (float)Math.Cos (value.y * h), sz = (float)Math.Sin (value.z * h), cz = (float)Math.Cos (value.z * h);
				localRotation = new Quaternion (cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz,
					cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
			}
		}

		static float Deg (double radians)
		{
			return (float)((radians * 180 / Math.PI + 360) % 360);
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			localEulerAngles = new Vector3 (Deg (-Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z))), Deg (Math.Atan2 (d.x, d.z)), 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public class Collider : Component { }
	public class WheelCollider : Collider { }
	public class Camera : Component { }
	public class TextMesh : Component { public string text; }

	public class Collision
	{
		public Vector3 relativeVelocity;
		public Collider collider;
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Handheld
	{
		public static void Vibrate ()
		{
			Debug.Log ("[Handheld].Vibrate()");
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}

		public static void Save () { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }

	public class Image : Component
	{
		public float fillAmount = 1;
		public Transform rectTransform { get { return transform; } }
	}
}
