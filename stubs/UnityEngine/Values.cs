// A plain stand-in for the Unity engine (not Unity's code): vectors, random numbers, frame time
// and the tap input, with only the members that the scripts in src/ and the example call.
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public static Vector3 operator * (Vector3 v, float d) {
			return new Vector3 (v.x * d, v.y * d, v.z * d);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		// The maximum is left out.
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}

		// Both ends can come.
		public static float Range (float min, float max) {
			return min + random.Next (1000001) / 1000000f * (max - min);
		}
	}

	public static class Time {
		// Frames are 1/60 s of game time.
		public static float deltaTime { get { return 1f / 60; } }
	}

	public static class Input {
		internal static bool tapped;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && tapped;
		}
	}
}
