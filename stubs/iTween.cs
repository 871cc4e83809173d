// A small working replacement of the iTween library (not iTween's code): ScaleTo, MoveTo,
// RotateTo and MoveBy move the given axes of an object linearly, after "delay" seconds, for
// "time" seconds or for distance divided by "speed". Other keys are ignored.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween {
	enum Kind { Scale, Move, Rotate }

	static readonly List<iTween> tweens = new List<iTween> ();
	GameObject target;
	Kind kind;
	bool by;
	Hashtable args;
	float elapsed;
	float delay;
	float duration;
	bool running;
	Vector3 from;
	Vector3 to;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Add (target, Kind.Scale, false, args);
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Add (target, Kind.Move, false, args);
	}

	public static void MoveBy (GameObject target, Hashtable args) {
		Add (target, Kind.Move, true, args);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		Add (target, Kind.Rotate, false, args);
	}

	static void Add (GameObject target, Kind kind, bool by, Hashtable args) {
		tweens.Add (new iTween { target = target, kind = kind, by = by, args = args, delay = Number (args, "delay", 0) });
	}

	static float Number (Hashtable args, string key, float otherwise) {
		return args.ContainsKey (key) ? System.Convert.ToSingle (args[key]) : otherwise;
	}

	// Called by the engine's frame after the invokes; a tween ends with its object.
	internal static void Step () {
		foreach (iTween tween in tweens.ToArray ()) {
			if (!tween.target)
				tweens.Remove (tween);
			if (!tweens.Contains (tween))
				continue;
			tween.elapsed += Time.deltaTime;
			if (!tween.running && tween.elapsed >= tween.delay)
				tween.Begin ();
			if (tween.running) {
				float part = tween.duration > 0 ? System.Math.Min (1, (tween.elapsed - tween.delay) / tween.duration) : 1;
				tween.Value = new Vector3 (tween.from.x + (tween.to.x - tween.from.x) * part,
					tween.from.y + (tween.to.y - tween.from.y) * part, tween.from.z + (tween.to.z - tween.from.z) * part);
				if (part >= 1)
					tweens.Remove (tween);
			}
		}
	}

	// Stops the running tweens of the same kind on the object, then sets out from where it is.
	void Begin () {
		tweens.RemoveAll (t => t.running && t.target == target && t.kind == kind);
		running = true;
		from = Value;
		to = new Vector3 (Axis ("x", from.x), Axis ("y", from.y), Axis ("z", from.z));
		float dx = to.x - from.x, dy = to.y - from.y, dz = to.z - from.z;
		duration = args.ContainsKey ("speed")
			? (float)System.Math.Sqrt (dx * dx + dy * dy + dz * dz) / Number (args, "speed", 1)
			: Number (args, "time", 1);
	}

	float Axis (string key, float current) {
		return by ? current + Number (args, key, 0) : Number (args, key, current);
	}

	Vector3 Value {
		get {
			Transform t = target.transform;
			return kind == Kind.Scale ? t.localScale : kind == Kind.Move ? t.position : t.eulerAngles;
		}
		set {
			Transform t = target.transform;
			if (kind == Kind.Scale)
				t.localScale = value;
			else if (kind == Kind.Move)
				t.position = value;
			else
				t.eulerAngles = value;
		}
	}
}
