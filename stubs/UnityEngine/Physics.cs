// Stand-in for Unity's engine (not Unity): plain box physics (colliders as world boxes, triggers, CharacterController.Move, Raycast).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Every collider is reduced to an axis-aligned world box, where Unity tests the real shape.
	/// </summary>
	public class Collider : Component
	{
		internal bool isOn = true;
		internal bool trigger;

		public bool enabled { get { return isOn; } set { isOn = value; } }
		public bool isTrigger { get { return trigger; } set { trigger = value; } }

		// World box (position + rotated, scaled local box); false when there is none.
		internal virtual bool Box(out Vector3 min, out Vector3 max) { min = max = Vector3.zero; return false; }

		internal bool WorldBox(Vector3 center, Vector3 size, out Vector3 min, out Vector3 max)
		{
			Transform t = transform;
			Vector3 c = t.TransformPoint(center);
			Vector3 h = VectorUtil.Abs(Vector3.Scale(size, t.lossyScale)) * 0.5f;
			Quaternion r = t.rotation;
			Vector3 ax = VectorUtil.Abs(r * new Vector3(h.x, 0f, 0f)), ay = VectorUtil.Abs(r * new Vector3(0f, h.y, 0f)), az = VectorUtil.Abs(r * new Vector3(0f, 0f, h.z));
			Vector3 e = ax + ay + az;
			min = c - e;
			max = c + e;
			return true;
		}

		internal bool Live { get { return IsAlive && isOn && !go.asset && go.activeInHierarchy; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);

		internal override bool Box(out Vector3 min, out Vector3 max) { return WorldBox(center, size, out min, out max); }
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
		public bool smoothSphereCollisions;

		/// <summary>
		/// Uses the box around the mesh's vertices rather than its triangles as Unity does, and
		/// gives no box when the mesh is missing or has no vertices.
		/// </summary>
		internal override bool Box(out Vector3 min, out Vector3 max)
		{
			min = max = Vector3.zero;
			if (sharedMesh == null || sharedMesh.vertices == null || sharedMesh.vertices.Length == 0) return false;
			Vector3 lo = sharedMesh.vertices[0], hi = lo;
			foreach (Vector3 v in sharedMesh.vertices)
			{
				lo = new Vector3(Math.Min(lo.x, v.x), Math.Min(lo.y, v.y), Math.Min(lo.z, v.z));
				hi = new Vector3(Math.Max(hi.x, v.x), Math.Max(hi.y, v.y), Math.Max(hi.z, v.z));
			}
			return WorldBox((lo + hi) * 0.5f, hi - lo, out min, out max);
		}
	}

	public class CharacterController : Collider
	{
		public Vector3 center;
		public float height = 2f;
		public float radius = 0.5f;
		[NonSerialized] bool grounded;

		public bool isGrounded { get { return grounded; } }

		internal override bool Box(out Vector3 min, out Vector3 max)
		{
			// A box 2·radius wide and at least as tall as it is wide stands in for Unity's
			// capsule.
			return WorldBox(center, new Vector3(2f * radius, Math.Max(height, 2f * radius), 2f * radius), out min, out max);
		}

		// Moves axis by axis and stops at the first non-trigger box in the way; a disabled controller does not move (and keeps isGrounded), as in Unity.
		public void Move(Vector3 motion)
		{
			// Returns nothing, where Unity's Move returns CollisionFlags, and there is no step
			// offset or slope limit.
			const float eps = 1e-4f;
			Vector3 min, max;
			if (!Live || !Box(out min, out max)) return;
			grounded = false;
			var own = new HashSet<GameObject>(Engine.Subtree(go), ReferenceEqualityComparer.Instance);
			var others = new List<KeyValuePair<Collider, Vector3[]>>();
			foreach (Collider c in Physics.LiveColliders())
			{
				Vector3 a, b;
				if (c.trigger || own.Contains(c.go) || Physics.Ignored(this, c) || !c.Box(out a, out b)) continue;
				others.Add(new KeyValuePair<Collider, Vector3[]>(c, new[] { a, b }));
			}
			var hits = new List<Collider>();
			Vector3 moved = Vector3.zero;
			foreach (int axis in new[] { 1, 0, 2 })
			{
				float d = VectorUtil.Get(motion, axis);
				if (d == 0f) continue;
				float wanted = d;
				var reach = new List<KeyValuePair<Collider, float>>();
				foreach (var o in others)
				{
					if (!Across(min, max, o.Value[0], o.Value[1], axis, eps)) continue;
					float gap;
					if (d > 0 && VectorUtil.Get(o.Value[0], axis) >= VectorUtil.Get(max, axis) - eps) gap = VectorUtil.Get(o.Value[0], axis) - VectorUtil.Get(max, axis);
					else if (d < 0 && VectorUtil.Get(o.Value[1], axis) <= VectorUtil.Get(min, axis) + eps) gap = VectorUtil.Get(o.Value[1], axis) - VectorUtil.Get(min, axis);
					else continue;
					if (Math.Abs(gap) > Math.Abs(wanted) + eps) continue;
					reach.Add(new KeyValuePair<Collider, float>(o.Key, gap));
					if (d > 0) d = Math.Max(0f, Math.Min(d, gap)); else d = Math.Min(0f, Math.Max(d, gap));
				}
				foreach (var r in reach)
					if (Math.Abs(r.Value - d) <= eps || (d == 0f && Math.Abs(r.Value) <= eps)) if (!hits.Contains(r.Key)) hits.Add(r.Key);
				if (axis == 1 && wanted < 0 && reach.Count > 0) grounded = true;
				min = VectorUtil.Set(min, axis, VectorUtil.Get(min, axis) + d);
				max = VectorUtil.Set(max, axis, VectorUtil.Get(max, axis) + d);
				moved = VectorUtil.Set(moved, axis, d);
			}
			transform.position = transform.position + moved;
			foreach (Collider h in hits)
				Messages.Broadcast(go, "OnControllerColliderHit", true, new ControllerColliderHit { collider = h, controller = this, moveDirection = motion.normalized });
		}

		// Overlapping on the two axes other than `axis`.
		static bool Across(Vector3 aMin, Vector3 aMax, Vector3 bMin, Vector3 bMax, int axis, float eps)
		{
			for (int i = 0; i < 3; i++)
			{
				if (i == axis) continue;
				if (!(VectorUtil.Get(aMin, i) < VectorUtil.Get(bMax, i) - eps && VectorUtil.Get(aMax, i) > VectorUtil.Get(bMin, i) + eps)) return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Only a marker that Step looks for: isKinematic is stored, but nothing moves a body by
	/// gravity or velocity, unlike Unity.
	/// </summary>
	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class ControllerColliderHit
	{
		public Collider collider { get; internal set; }
		public CharacterController controller { get; internal set; }
		public Vector3 moveDirection { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct Ray
	{
		Vector3 o, d;
		public Ray(Vector3 origin, Vector3 direction) { o = origin; d = direction.normalized; }
		public Vector3 origin { get { return o; } }
		public Vector3 direction { get { return d; } }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		struct Pair : IEquatable<Pair>
		{
			public Collider a, b;
			public bool Equals(Pair o) { return ReferenceEquals(a, o.a) && ReferenceEquals(b, o.b); }
			public override int GetHashCode()
			{
				return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(a) * 31 + System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(b);
			}
		}

		static HashSet<Pair> ignored = new HashSet<Pair>();
		static HashSet<Pair> overlaps = new HashSet<Pair>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in LiveColliders())
			{
				Vector3 min, max;
				if (!c.Box(out min, out max)) continue;
				// t0 starts at 0, so a ray whose origin lies inside a box hits it at distance 0,
				// while Unity does not report colliders a ray starts inside.
				float t0 = 0f, t1 = distance;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					float o = VectorUtil.Get(ray.origin, i), d = VectorUtil.Get(ray.direction, i);
					float lo = VectorUtil.Get(min, i), hi = VectorUtil.Get(max, i);
					if (Math.Abs(d) < 1e-9f) { if (o < lo || o > hi) miss = true; continue; }
					float a = (lo - o) / d, b = (hi - o) / d;
					if (a > b) { float s = a; a = b; b = s; }
					t0 = Math.Max(t0, a); t1 = Math.Min(t1, b);
					if (t0 > t1) miss = true;
				}
				if (miss || t0 >= best) continue;
				best = t0;
				hitInfo = new RaycastHit { collider = c, point = ray.origin + ray.direction * t0, distance = t0 };
			}
			return best != float.MaxValue;
		}

		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
			ignored.Add(new Pair { a = collider1, b = collider2 });
			ignored.Add(new Pair { a = collider2, b = collider1 });
		}

		internal static bool Ignored(Collider a, Collider b) { return ignored.Contains(new Pair { a = a, b = b }); }

		internal static List<Collider> LiveColliders()
		{
			var list = new List<Collider>();
			foreach (GameObject go in Engine.objects)
			{
				if (!go.IsAlive || go.asset || !go.activeInHierarchy) continue;
				foreach (Component c in go.comps) if (c is Collider && ((Collider)c).isOn) list.Add((Collider)c);
			}
			return list;
		}

		internal static void Clear() { ignored.Clear(); overlaps.Clear(); }

		// After FixedUpdate: trigger enter/exit for pairs with a trigger; collision enter for solid pairs with a Rigidbody.
		internal static void Step()
		{
			var cols = LiveColliders();
			var boxes = new List<KeyValuePair<Collider, Vector3[]>>();
			var body = new HashSet<Collider>(ReferenceEqualityComparer.Instance);
			foreach (Collider c in cols)
			{
				Vector3 a, b;
				if (!c.Box(out a, out b)) continue;
				boxes.Add(new KeyValuePair<Collider, Vector3[]>(c, new[] { a, b }));
				if (c.GetComponent<Rigidbody>() != null) body.Add(c);
			}
			var now = new HashSet<Pair>();
			var order = new List<Pair>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Collider a = boxes[i].Key, b = boxes[j].Key;
					if (ReferenceEquals(a.go, b.go) || Ignored(a, b)) continue;
					// Trigger pairs are kept even with no Rigidbody on either side, where Unity
					// needs a Rigidbody or CharacterController on one of them for trigger
					// messages.
					if (!a.trigger && !b.trigger && !body.Contains(a) && !body.Contains(b)) continue;
					if (!Overlap(boxes[i].Value, boxes[j].Value)) continue;
					Pair p = new Pair { a = a, b = b };
					now.Add(p);
					order.Add(p);
				}
			var ended = overlaps.Where(p => !now.Contains(p)).ToArray();
			var old = overlaps;
			overlaps = now;
			foreach (Pair p in ended)
			{
				// Solid pairs get no OnCollisionExit, and no Stay message is sent for any pair,
				// unlike Unity.
				if (!p.a.trigger && !p.b.trigger) continue;
				Send(p.a, p.b, "OnTriggerExit", null);
				Send(p.b, p.a, "OnTriggerExit", null);
			}
			foreach (Pair p in order)
			{
				if (old.Contains(p)) continue;
				if (p.a.trigger || p.b.trigger)
				{
					Send(p.a, p.b, "OnTriggerEnter", null);
					Send(p.b, p.a, "OnTriggerEnter", null);
				}
				else
				{
					Send(p.a, p.b, "OnCollisionEnter", new Collision { collider = p.b });
					Send(p.b, p.a, "OnCollisionEnter", new Collision { collider = p.a });
				}
			}
		}

		static void Send(Collider to, Collider other, string message, object arg)
		{
			if (!to.IsAlive || !to.go.activeInHierarchy) return;
			Messages.Broadcast(to.go, message, true, arg ?? other);
		}

		static bool Overlap(Vector3[] a, Vector3[] b)
		{
			return a[0].x < b[1].x && a[1].x > b[0].x && a[0].y < b[1].y && a[1].y > b[0].y && a[0].z < b[1].z && a[1].z > b[0].z;
		}
	}
}
