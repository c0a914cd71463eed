// Stand-in for the Unity engine (UnityEngine): objects, components and behaviours, with only the members the game's scripts call.
// A destroyed object compares equal to null, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		private string objectName;
		private bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Unity adds (Clone) to the name and copies the children too; this copy keeps the name and
		/// copies only the object's own components.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Component
		{
			return original.gameObject.Copy().GetComponent<T>();
		}

		/// <summary>
		/// Unity also takes a component and keeps its object; this cast throws on anything but a
		/// GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		/// <summary>
		/// Unity destroys at the end of the frame; here the object is dead and out of the list at
		/// once.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject.all.Remove(obj as GameObject);
		}

		private static Object Live(Object o)
		{
			return o is null || o.destroyed || (o is Component c && c.gameObject.destroyed) ? null : o;
		}

		public static bool operator ==(Object a, Object b) { return ReferenceEquals(Live(a), Live(b)); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
	}

	public class GameObject : Object {
		public static List<GameObject> all = new List<GameObject>();
		public bool kept;
		public Transform transform;
		private List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public void SetActive(bool value) { active = value; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		internal GameObject Copy()
		{
			GameObject copy = (GameObject)MemberwiseClone();
			copy.components = components.Select(c => c.CopyTo(copy)).ToList();
			copy.transform = copy.GetComponent<Transform>();
			all.Add(copy);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal Component CopyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class MonoBehaviour : Component {
		// Runs the method at once, whatever the delay.
		public void Invoke(string methodName, float time)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}

		// Runs the routine through at once.
		public void StartCoroutine(IEnumerator routine)
		{
			while(routine.MoveNext()) { }
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Transform parent;
		/// <summary>
		/// Unity also applies the parents' rotation and scale; this adds offsets only.
		/// </summary>
		public Vector3 position
		{
			get { return parent is null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent is null ? value : value - parent.position; }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles = localEulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public class Rigidbody : Component {
		public bool useGravity = true;
		public Vector3 velocity;
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}
}
