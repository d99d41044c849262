// Stand-in for the Unity engine (not the engine itself): input as the start feeds it, and the
// camera and screen that turn its pixels into world units.
namespace UnityEngine {
	public enum TouchPhase {
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Vector3 mousePosition;
		// The touches of this frame, as the start sets them.
		public static Touch[] touches = new Touch[0];
		static bool held;
		static bool heldBefore;

		public static int touchCount {
			get { return touches.Length; }
		}
		// True for the one frame of a press.
		public static bool GetMouseButtonDown(int button) {
			return button == 0 && held && !heldBefore;
		}
		public static bool GetMouseButton(int button) {
			return button == 0 && held;
		}
		// Asking for a touch that is not there throws, as in Unity.
		public static Touch GetTouch(int index) {
			if (index >= touches.Length) { throw new System.ArgumentException("Index out of bounds."); }
			return touches[index];
		}
		// For the start: the mouse at these pixels, pressed or not.
		public static void SetMouse(Vector3 pixels, bool pressed) {
			mousePosition = pixels;
			held = pressed;
		}
		internal static void EndFrame() {
			heldBefore = held;
		}
	}

	public static class Screen {
		public static int width {
			get { return 800; }
		}
		public static int height {
			get { return 480; }
		}
	}

	// Orthographic, at the origin, with size 5.
	public class Camera {
		public static Camera main { get; } = new Camera();
		public float orthographicSize = 5f;

		float halfWidth {
			get { return orthographicSize * Screen.width / Screen.height; }
		}
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			return new Vector3((p.x / Screen.width * 2f - 1f) * halfWidth, (p.y / Screen.height * 2f - 1f) * orthographicSize, p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p) {
			return new Vector3((p.x / halfWidth + 1f) / 2f * Screen.width, (p.y / orthographicSize + 1f) / 2f * Screen.height, p.z);
		}
	}
}
