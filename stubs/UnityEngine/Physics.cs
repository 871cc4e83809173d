// A plain stand-in for the Unity engine (not Unity's code): the camera, tap rays against box
// colliders and rigidbodies that move by their velocity. No collisions are simulated.
using System.Linq;

namespace UnityEngine {
	public class Camera : Component {
		public static Camera main {
			get { return Engine.objects.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null); }
		}

		// A screen point is the world point (x, y); the ray runs along +z from the camera's z.
		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray (new Vector3 (position.x, position.y, transform.position.z), Vector3.forward);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Transform transform;
	}

	public class Collider : Component {
	}

	public class BoxCollider : Collider {
	}

	public class Rigidbody : Component {
		public bool useGravity = true;
		public Vector3 velocity;
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			return Raycast (ray, out hitInfo, float.PositiveInfinity);
		}

		// The nearest box ahead whose x and y extent (position plus or minus half the scale) holds
		// the ray's x and y.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			float nearest = maxDistance;
			foreach (GameObject o in Engine.objects) {
				Transform t = o.transform;
				float distance = t.position.z - ray.origin.z;
				if (o.GetComponent<BoxCollider> () == null || distance < 0 || distance > nearest
					|| System.Math.Abs (ray.origin.x - t.position.x) > System.Math.Abs (t.localScale.x) / 2
					|| System.Math.Abs (ray.origin.y - t.position.y) > System.Math.Abs (t.localScale.y) / 2
					|| t.localScale.x == 0 || t.localScale.y == 0)
					continue;
				if (hitInfo.transform == null || distance < nearest) {
					nearest = distance;
					hitInfo.transform = t;
				}
			}
			return hitInfo.transform != null;
		}

		public static void IgnoreCollision (Collider collider1, Collider collider2) {
		}
	}
}
