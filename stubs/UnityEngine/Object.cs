// Stand-in for the Unity engine (not the engine itself): the object model that the scripts in
// src/ use, with only the members that they and the start call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		static bool Alive(Object o) {
			return !ReferenceEquals(o, null) && !o.destroyed;
		}
		// A destroyed object compares equal to null and converts to false, as in Unity.
		public static implicit operator bool(Object o) {
			return Alive(o);
		}
		public static bool operator ==(Object a, Object b) {
			if (!Alive(a) || !Alive(b)) { return !Alive(a) && !Alive(b); }
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}
		public override bool Equals(object o) {
			return base.Equals(o);
		}
		public override int GetHashCode() {
			return base.GetHashCode();
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0f);
		}
		// Carried out at the end of the frame that reaches Time.time + t.
		public static void Destroy(Object obj, float t) {
			if (obj) { Engine.destroys.Add((obj, Time.time + t)); }
		}
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			return Engine.Copy(original, position);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool inScene;

		public GameObject(string name) : this(name, true) {
		}
		internal GameObject(string name, bool inScene) {
			this.name = name;
			this.inScene = inScene;
			transform = new Transform { gameObject = this };
			if (inScene) { Engine.objects.Add(this); }
		}
		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}
		// Awake runs at once for an object in the scene, as in Unity.
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			if (inScene && c is MonoBehaviour mb) { mb.Call("Awake"); }
			return c;
		}
		// Live scene objects only, the first made first.
		public static GameObject FindWithTag(string tag) {
			return Engine.objects.FirstOrDefault(go => go.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform {
			get { return gameObject.transform; }
		}
		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
		internal virtual Component Copy() {
			return (Component)MemberwiseClone();
		}
	}

	// A child's position is its parent's plus its local offset; rotation and scale are not inherited.
	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		float angle;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) { parentTransform.children.Remove(this); }
				parentTransform = value;
				if (value != null) { value.children.Add(this); }
			}
		}
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		// Only the z angle is kept; it reads back in [0, 360).
		public Vector3 eulerAngles {
			get {
				float z = angle % 360f;
				return new Vector3(0f, 0f, z < 0f ? z + 360f : z);
			}
			set { angle = value.z; }
		}
		// Moves in the object's own space, turned by its z angle.
		public void Translate(Vector3 v) {
			double r = angle * System.Math.PI / 180.0;
			float x = (float)(v.x * System.Math.Cos(r) - v.y * System.Math.Sin(r));
			float y = (float)(v.x * System.Math.Sin(r) + v.y * System.Math.Cos(r));
			position = position + new Vector3(x, y, 0f);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Runs to its first yield at once; each WaitForEndOfFrame resumes it at the end of a frame.
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) { Engine.routines.Add((this, routine)); }
		}
		// An exception in a script is printed and the frame goes on, as in Unity.
		internal void Call(string method, params object[] args) {
			var m = GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != args.Length) { return; }
			try {
				m.Invoke(this, args);
			} catch (System.Reflection.TargetInvocationException e) {
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}
}
