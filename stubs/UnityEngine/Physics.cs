// Stand-in for the Unity engine's physics: box colliders centred on their transforms, ray and sphere
// queries over the active ones, and rigidbodies that hold a velocity. Trigger contacts are the host's
// to deliver, with SendMessage("OnTriggerEnter", collider).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = Vector3.one;

		public bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			float near = 0, far = maxDistance;
			for (int a = 0; a < 3; a++) {
				float o = ray.origin [a], d = ray.direction [a];
				// An axis-aligned box; rotation and scale are ignored, unlike Unity's BoxCollider.
				float lo = transform.position [a] - size [a] / 2, hi = transform.position [a] + size [a] / 2;
				if (d == 0) {
					if (o < lo || o > hi)
						return false;
					continue;
				}
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				// near starts at 0, so a ray that starts inside the box hits at distance 0;
				// Unity's raycasts miss colliders they start inside.
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
				if (near > far)
					return false;
			}
			hitInfo.collider = this;
			hitInfo.distance = near;
			hitInfo.point = ray.origin + ray.direction * near;
			return true;
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;

		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - explosionPosition;
			float fade = 1 - away.magnitude / explosionRadius;
			if (fade <= 0)
				return;
			away.y += upwardsModifier;
			velocity = velocity + away.normalized * (explosionForce * fade);
		}
	}

	public static class Physics
	{
		static IEnumerable<Collider> Colliders ()
		{
			return GameObject.scene.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Collider> ());
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			foreach (Collider c in Colliders ()) {
				RaycastHit hit;
				if (c.Raycast (ray, out hit, float.PositiveInfinity) && (hitInfo.collider == null || hit.distance < hitInfo.distance))
					hitInfo = hit;
			}
			return hitInfo.collider != null;
		}

		public static Collider[] OverlapSphere (Vector3 position, float radius)
		{
			return Colliders ().Where (c => {
				float gap = 0;
				for (int a = 0; a < 3; a++) {
					float d = Math.Max (Math.Abs (position [a] - c.transform.position [a]) - c.size [a] / 2, 0);
					gap += d * d;
				}
				return gap <= radius * radius;
			}).ToArray ();
		}
	}
}
