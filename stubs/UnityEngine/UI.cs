// Stand-in for the Unity engine's UI, which can't be had here: each element keeps the value set
// on it, and nothing is drawn.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class Slider : Component {
		public float value;
	}

	public class Image : Component {
		public Color color;
	}
}
