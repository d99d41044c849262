// Stand-in for the Unity engine (not the engine itself): the vector, angle and random-number
// members that the scripts in src/ call.
namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
		public static Vector2 up {
			get { return new Vector2(0f, 1f); }
		}
		public static Vector2 right {
			get { return new Vector2(1f, 0f); }
		}
		public static Vector2 operator -(Vector2 a) {
			return new Vector2(-a.x, -a.y);
		}
		public static Vector2 operator *(Vector2 a, float d) {
			return new Vector2(a.x * d, a.y * d);
		}
		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0f);
		}
		public static implicit operator Vector2(Vector3 v) {
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion {
		/// <summary>
		/// identity here is an empty value with no components, unlike Unity, where it is the
		/// quaternion (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity {
			get { return new Quaternion(); }
		}
	}

	public static class Mathf {
		public const float Rad2Deg = (float)(180.0 / System.Math.PI);

		public static float Abs(float f) {
			return System.Math.Abs(f);
		}
		public static float Atan2(float y, float x) {
			return (float)System.Math.Atan2(y, x);
		}
	}

	public static class Random {
		static System.Random rng = new System.Random();

		public static void InitState(int seed) {
			rng = new System.Random(seed);
		}
		// The max is left out.
		public static int Range(int min, int max) {
			return rng.Next(min, max);
		}
		// The max is kept in.
		public static float Range(float min, float max) {
			return min + (max - min) * rng.Next(16777217) / 16777216f;
		}
	}
}
