// A plain stand-in for the Unity engine's player loop (not Unity's code). The members a host
// needs, and no more: AddScene tells how a scene is built, Run runs frames for some seconds,
// Tap makes a tap at a point; scene and liveObjects tell what is loaded now.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal class Invocation {
			public MonoBehaviour behaviour;
			public string method;
			public long due;
			public long repeat;
		}

		const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		static readonly List<KeyValuePair<Object, long>> destroys = new List<KeyValuePair<Object, long>> ();
		static long frame;
		static string pendingScene;

		public static string scene { get; private set; }
		public static IEnumerable<GameObject> liveObjects { get { return objects.ToArray (); } }

		public static void AddScene (string name, System.Action build) {
			scenes[name] = build;
		}

		public static void Run (float seconds) {
			for (int i = 0; i < System.Math.Round (seconds * 60); i++)
				Frame ();
		}

		// One frame in which mouse button 0 goes down at the point.
		public static void Tap (Vector3 point) {
			Input.tapped = true;
			Input.mousePosition = point;
			Frame ();
			Input.tapped = false;
		}

		public static void Frame () {
			frame++;
			MonoBehaviour[] behaviours = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToArray ();
			foreach (MonoBehaviour b in behaviours.Where (b => !b.started)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (MonoBehaviour b in behaviours)
				Call (b, "Update");
			Invocation due;
			while ((due = invokes.Where (i => i.due <= frame).OrderBy (i => i.due).FirstOrDefault ()) != null) {
				if (due.repeat < 0)
					invokes.Remove (due);
				else
					due.due += System.Math.Max (due.repeat, 1);
				Call (due.behaviour, due.method);
			}
			iTween.Step ();
			foreach (Rigidbody body in objects.SelectMany (o => o.components).OfType<Rigidbody> ())
				body.transform.position = new Vector3 (body.transform.position.x + body.velocity.x * Time.deltaTime,
					body.transform.position.y + body.velocity.y * Time.deltaTime, body.transform.position.z + body.velocity.z * Time.deltaTime);
			foreach (KeyValuePair<Object, long> d in destroys.Where (d => d.Value <= frame).ToArray ()) {
				destroys.Remove (d);
				Remove (d.Key);
			}
			if (pendingScene != null) {
				foreach (GameObject o in objects.ToArray ())
					Remove (o);
				scene = pendingScene;
				pendingScene = null;
				scenes[scene] ();
			}
		}

		internal static void Load (string name) {
			pendingScene = name;
		}

		internal static void Schedule (MonoBehaviour behaviour, string method, float time, float repeatRate) {
			invokes.Add (new Invocation { behaviour = behaviour, method = method, due = frame + Frames (time), repeat = repeatRate < 0 ? -1 : Frames (repeatRate) });
		}

		internal static void Destroy (Object obj, float t) {
			if ((object)obj != null)
				destroys.Add (new KeyValuePair<Object, long> (obj, frame + Frames (t)));
		}

		static long Frames (float seconds) {
			return (long)System.Math.Round (seconds * 60);
		}

		// A destroyed object leaves the scene with its components; a component alone leaves its object.
		static void Remove (Object obj) {
			GameObject gameObject = obj as GameObject;
			if (gameObject != null) {
				objects.Remove (gameObject);
				foreach (Component c in gameObject.components.ToArray ())
					Remove (c);
			} else if (obj is Component c) {
				c.gameObject.components.Remove (c);
				invokes.RemoveAll (i => i.behaviour == c);
			}
			obj.destroyed = true;
		}

		// A script's exception is printed, as Unity's console does, and the frame goes on.
		static void Call (MonoBehaviour behaviour, string method) {
			if (!behaviour)
				return;
			MethodInfo info = behaviour.GetType ().GetMethod (method, Methods, null, System.Type.EmptyTypes, null);
			try {
				info?.Invoke (behaviour, null);
			} catch (TargetInvocationException e) {
				System.Console.WriteLine (e.InnerException);
			}
		}
	}
}
