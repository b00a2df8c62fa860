// Stand-in for the game engine's 2D physics, with boxes only: bodies fall and land on top of solid
// colliders that have no body, and overlaps with a trigger send the trigger messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask) => mask.value;

		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public abstract class Collider2D : Behaviour
	{
		public bool isTrigger;

		internal abstract (Vector2 min, Vector2 max) Bounds { get; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal override (Vector2 min, Vector2 max) Bounds
		{
			get
			{
				Vector3 p = transform.position;
				return (new Vector2(p.x + offset.x - size.x / 2, p.y + offset.y - size.y / 2), new Vector2(p.x + offset.x + size.x / 2, p.y + offset.y + size.y / 2));
			}
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public Transform transform => collider.transform;

		public static implicit operator bool(RaycastHit2D hit) => hit.collider;
	}

	public static class Physics2D
	{
		const float Gravity = -9.81f;

		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		static List<Collider2D> Colliders()
		{
			var found = new List<Collider2D>();
			foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
				if (c.enabled) found.Add(c);
			return found;
		}

		static bool Overlap(Collider2D a, Collider2D b)
		{
			var (amin, amax) = a.Bounds;
			var (bmin, bmax) = b.Bounds;
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y;
		}

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			foreach (Collider2D c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				var (min, max) = c.Bounds;
				float dx = Math.Max(Math.Max(min.x - point.x, 0), point.x - max.x);
				float dy = Math.Max(Math.Max(min.y - point.y, 0), point.y - max.y);
				if (dx * dx + dy * dy <= radius * radius) return c;
			}
			return null;
		}

		// Only the zero direction is cast by the scripts: it finds the collider under the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			foreach (Collider2D c in Colliders())
			{
				var (min, max) = c.Bounds;
				if (min.x <= origin.x && origin.x <= max.x && min.y <= origin.y && origin.y <= max.y) return new RaycastHit2D { collider = c };
			}
			return new RaycastHit2D();
		}

		internal static void Step(float dt)
		{
			List<Collider2D> colliders = Colliders();
			foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
			{
				// A kinematic body is not moved at all here, though Unity moves one by its
				// velocity.
				if (body.isKinematic) continue;
				body.velocity.y += Gravity * dt;
				float fall = body.velocity.y * dt;
				body.transform.position += new Vector3(body.velocity.x * dt, fall, 0);
				if (fall > 0) continue;
				foreach (Collider2D own in colliders)
				{
					if (own.gameObject != body.gameObject || own.isTrigger) continue;
					foreach (Collider2D ground in colliders)
					{
						if (ground.isTrigger || ground.GetComponent<Rigidbody2D>()) continue;
						var (min, max) = own.Bounds;
						var (gmin, gmax) = ground.Bounds;
						if (min.x < gmax.x && gmin.x < max.x && min.y < gmax.y && min.y - fall >= gmax.y - 1e-4f)
						{
							body.transform.position += new Vector3(0, gmax.y - min.y, 0);
							body.velocity.y = 0;
						}
					}
				}
			}

			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
					if (!a.GetComponent<Rigidbody2D>() && !b.GetComponent<Rigidbody2D>()) continue;
					if (Overlap(a, b)) now.Add((a, b));
				}
			var before = touching;
			touching = now;
			foreach (var (a, b) in now) Both(a, b, before.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
			foreach (var (a, b) in before)
				if (!now.Contains((a, b))) Both(a, b, "OnTriggerExit2D");
		}

		static void Both(Collider2D a, Collider2D b, string message)
		{
			if (a.gameObject) PlayerLoop.Send(a.gameObject, message, b);
			if (b.gameObject) PlayerLoop.Send(b.gameObject, message, a);
		}
	}
}
