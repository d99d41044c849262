// Stand-in for the Unity engine (not the engine itself): plain holders for what a renderer would
// use, since no renderer is rebuilt here.
namespace UnityEngine {
	public class Renderer : Component {
		public string sortingLayerName;
		public int sortingOrder;
	}

	public class ParticleSystem : Component {
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public static Color white {
			get { return new Color { r = 1f, g = 1f, b = 1f, a = 1f }; }
		}
	}

	public enum FontStyle {
		Normal,
		Bold,
		Italic,
		BoldAndItalic
	}

	public enum TextAnchor {
		UpperLeft
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public bool wordWrap;
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum TextureFormat {
		RGB24
	}

	// A blank picture of its size: nothing is drawn here, so reading the screen leaves it blank.
	public class Texture2D : Object {
		public int width { get; }
		public int height { get; }

		public Texture2D(int width, int height, TextureFormat format, bool mipChain) {
			this.width = width;
			this.height = height;
		}
		public void ReadPixels(Rect source, int destX, int destY) {
		}
		public void Apply() {
		}
	}

	public class WaitForEndOfFrame {
	}
}
