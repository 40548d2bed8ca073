/*
 * Stand-in for the Unity engine's UI (not the engine itself): the image and text components that the
 * scripts in src/ set.
 */
namespace UnityEngine.UI {
	public class Image : Component {
		public Color color;
		public Sprite sprite;
	}

	public class Text : Component {
		public string text;
		public Color color;
	}
}
