// Stand-in for the Unity engine (not the engine itself): box colliders, gravity bodies, the
// circle query, layer masks and an Animator that keeps its parameters and plays timed events.
using System.Collections.Generic;

namespace UnityEngine {
	public class Collider2D : Component {
		public bool isTrigger;
	}

	// An upright box of this size, centred on its object.
	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1f, 1f);

		internal bool Overlaps(BoxCollider2D other, Vector3 center) {
			Vector3 o = other.transform.position;
			return Mathf.Abs(center.x - o.x) < (size.x + other.size.x) / 2f && Mathf.Abs(center.y - o.y) < (size.y + other.size.y) / 2f;
		}
	}

	public class Rigidbody2D : Component {
		public float gravityScale = 1f;
		public Vector2 velocity;
	}

	public struct LayerMask {
		int mask;

		public static implicit operator int(LayerMask m) {
			return m.mask;
		}
		public static implicit operator LayerMask(int mask) {
			return new LayerMask { mask = mask };
		}
	}

	public static class Physics2D {
		// The first box on a layer in the mask that the circle touches.
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) {
			foreach (BoxCollider2D box in Engine.All<BoxCollider2D>()) {
				if ((layerMask & (1 << box.gameObject.layer)) == 0) { continue; }
				Vector3 c = box.transform.position;
				float dx = Mathf.Abs(point.x - c.x) - box.size.x / 2f;
				float dy = Mathf.Abs(point.y - c.y) - box.size.y / 2f;
				dx = dx > 0f ? dx : 0f;
				dy = dy > 0f ? dy : 0f;
				if (dx * dx + dy * dy <= radius * radius) { return box; }
			}
			return null;
		}
	}

	// Parameters keep their values. Events, as a clip's animation events, call a method on the
	// object's scripts a set time after the object starts.
	public class Animator : Component {
		readonly List<(float seconds, string method)> events = new List<(float, string)>();
		Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		bool running;
		float startTime;
		int next;

		public void SetBool(string name, bool value) {
			parameters[name] = value;
		}
		public void SetTrigger(string name) {
			parameters[name] = true;
		}
		public bool GetBool(string name) {
			return parameters.TryGetValue(name, out bool v) && v;
		}
		// For the start; events are given in time order.
		public void AddEvent(float seconds, string method) {
			events.Add((seconds, method));
		}
		internal void Tick() {
			if (!running) {
				running = true;
				startTime = Time.time;
			}
			while (next < events.Count && Time.time - startTime >= events[next].seconds - 0.0001f) {
				Engine.Send(gameObject, events[next++].method);
			}
		}
		internal override Component Copy() {
			var copy = (Animator)base.Copy();
			copy.parameters = new Dictionary<string, bool>();
			return copy;
		}
	}
}
