// Stand-in for Unity's physics types. Raycast and OverlapSphere test collider bounds; a Rigidbody
// keeps its velocity, and forces change it as Unity documents for each ForceMode. Bodies are not
// moved or collided here: the host reports contacts and rest.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force = 0,
		Acceleration = 5,
		Impulse = 1,
		VelocityChange = 2,
	}

	public enum CollisionDetectionMode
	{
		Discrete = 0,
		Continuous = 1,
		ContinuousDynamic = 2,
	}

	public class Collider : Component
	{
		public bool isTrigger;

		internal virtual Vector3 Center { get { return transform.position; } }

		/// <summary>Half the size of the world-space box that holds the collider.</summary>
		internal virtual Vector3 Extents { get { return Vector3.zero; } }

		/// <summary>The distance along the ray to the collider's bounds, or -1 when it misses.</summary>
		internal virtual float Intersect(Vector3 origin, Vector3 dir)
		{
			Vector3 min = Center - Extents, max = Center + Extents;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1E-09f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				if (t1 > near) near = t1;
				if (t2 < far) far = t2;
			}
			if (near > far || far < 0) return -1;
			return near < 0 ? 0 : near;
		}

		internal Vector3 ClosestPoint(Vector3 point)
		{
			Vector3 c = Center, e = Extents;
			return new Vector3(Mathf.Clamp(point.x, c.x - e.x, c.x + e.x), Mathf.Clamp(point.y, c.y - e.y, c.y + e.y), Mathf.Clamp(point.z, c.z - e.z, c.z + e.z));
		}

		internal virtual float DistanceTo(Vector3 point)
		{
			return Vector3.Distance(point, ClosestPoint(point));
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;

		internal override Vector3 Center { get { return transform.TransformPoint(center); } }

		internal override Vector3 Extents
		{
			get
			{
				Vector3 e = Vector3.Scale(size * 0.5f, transform.lossyScale);
				e = new Vector3(Mathf.Abs(e.x), Mathf.Abs(e.y), Mathf.Abs(e.z));
				Quaternion r = transform.rotation;
				Vector3 ax = r * new Vector3(e.x, 0, 0), ay = r * new Vector3(0, e.y, 0), az = r * new Vector3(0, 0, e.z);
				return new Vector3(Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x), Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y), Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
			}
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		public Vector3 center;

		internal override Vector3 Center { get { return transform.TransformPoint(center); } }

		float WorldRadius
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return radius * Mathf.Abs(System.Math.Max(s.x, System.Math.Max(s.y, s.z)));
			}
		}

		internal override Vector3 Extents { get { float r = WorldRadius; return new Vector3(r, r, r); } }

		internal override float Intersect(Vector3 origin, Vector3 dir)
		{
			Vector3 m = origin - Center;
			float r = WorldRadius;
			float b = Vector3.Dot(m, dir), c = Vector3.Dot(m, m) - r * r;
			if (c > 0 && b > 0) return -1;
			float disc = b * b - c;
			if (disc < 0) return -1;
			float t = -b - Mathf.Sqrt(disc);
			return t < 0 ? 0 : t;
		}

		internal override float DistanceTo(Vector3 point)
		{
			float d = Vector3.Distance(point, Center) - WorldRadius;
			return d < 0 ? 0 : d;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public bool isKinematic;
		public CollisionDetectionMode collisionDetectionMode;

		/// <summary>A force acts over one physics step of 0.02 s.</summary>
		static Vector3 Change(Vector3 force, ForceMode mode, float mass)
		{
			switch (mode)
			{
				case ForceMode.Force: return force * 0.02f / mass;
				case ForceMode.Acceleration: return force * 0.02f;
				case ForceMode.Impulse: return force / mass;
				default: return force;
			}
		}

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (!isKinematic) velocity += Change(force, mode, mass);
		}

		public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForceAtPosition(force, position, ForceMode.Force); }

		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
		{
			if (isKinematic) return;
			velocity += Change(force, mode, mass);
			// The change in angular velocity is the torque divided by mass here, while Unity
			// divides by the body's inertia tensor.
			angularVelocity += Change(Vector3.Cross(position - transform.position, force), mode, mass);
		}

		public void AddRelativeTorque(Vector3 torque, ForceMode mode)
		{
			if (!isKinematic) angularVelocity += Change(transform.rotation * torque, mode, mass);
		}

		/// <summary>
		/// Pushes the body away from the explosion, falling off linearly to nothing at the radius; the
		/// upwards modifier moves the explosion that far down for the direction.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
		{
			Vector3 body = transform.position;
			float distance = Vector3.Distance(body, explosionPosition);
			// With a radius of 0 a body away from the explosion gets nothing in this stub, while
			// Unity applies the full force at any distance when the radius is 0.
			if (distance > explosionRadius) return;
			Vector3 from = explosionPosition - new Vector3(0, upwardsModifier, 0);
			Vector3 dir = (body - from).normalized;
			if (dir == Vector3.zero) dir = Vector3.up;
			float strength = explosionForce * (explosionRadius > 0 ? 1 - distance / explosionRadius : 1);
			AddForceAtPosition(dir * strength, body, mode);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;

		public Rigidbody rigidbody { get { return collider != null ? collider.rigidbody : null; } }
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public ContactPoint[] contacts;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		static List<Collider> Colliders()
		{
			var all = new List<Collider>();
			foreach (GameObject go in EngineHost.ActiveObjects())
			{
				foreach (Component c in go.components)
				{
					if (c is Collider && !c.destroyed) all.Add((Collider)c);
				}
			}
			return all;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			Vector3 dir = direction.normalized;
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (Collider c in Colliders())
			{
				// A collider whose bounds hold the ray's origin counts as a hit at distance 0 in
				// this stub, while Unity's Physics.Raycast does not detect colliders the ray
				// starts inside.
				float t = c.Intersect(origin, dir);
				if (t < 0 || t >= best) continue;
				best = t;
				Vector3 point = origin + dir * t;
				// The normal runs from the collider's center to the hit point, so on a box it is
				// not the face normal that Unity reports.
				hitInfo = new RaycastHit { collider = c, distance = t, point = point, normal = (point - c.Center).normalized };
			}
			return hitInfo.collider != null;
		}

		/// <summary>Every collider whose bounds reach into the sphere.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			var found = new List<Collider>();
			foreach (Collider c in Colliders())
			{
				if (c.DistanceTo(position) <= radius) found.Add(c);
			}
			return found.ToArray();
		}
	}
}
