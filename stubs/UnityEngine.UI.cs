// Stand-in for Unity's UI components (UnityEngine.UI): they keep what a script sets and draw nothing.
namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Text : Behaviour {
		public string text;
	}

	public class Slider : Behaviour {
		public float value;
	}

	/// <summary>
	/// A graphic that can let a tap pass through it.
	/// </summary>
	public interface ICanvasRaycastFilter {
		bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera);
	}
}
