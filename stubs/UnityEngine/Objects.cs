// A plain stand-in for the Unity engine (not Unity's code): objects, components and scripts, with
// only the members that the scripts in src/ and the example call, under Unity's own names.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// False when null or destroyed, as in Unity.
		public static implicit operator bool (Object obj) {
			return (object)obj != null && !obj.destroyed;
		}

		public static void Destroy (Object obj, float t = 0) {
			Engine.Destroy (obj, t);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get; }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;

		public void Rotate (Vector3 eulers) {
			eulerAngles = new Vector3 (eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
		}
	}

	// Start and Update are the script's own, found by name; invokes call its methods by name.
	public class MonoBehaviour : Component {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.Schedule (this, methodName, time, -1);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.Schedule (this, methodName, time, repeatRate);
		}

		public void CancelInvoke (string methodName) {
			Engine.invokes.RemoveAll (i => i.behaviour == this && i.method == methodName);
		}

		public static void print (object message) {
			System.Console.WriteLine (message);
		}
	}
}
