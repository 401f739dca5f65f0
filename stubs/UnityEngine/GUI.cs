// Stand-in for Unity's GUI, GUIText, GUITexture, Animator and UI Text, not Unity itself: nothing
// is rendered; what is drawn in a frame is recorded for the host to print.
using System.Collections.Generic;

namespace UnityEngine {
	public class Texture : Object { }

	public static class GUI {
		public static readonly List<(Rect position, Texture image)> drawn = new List<(Rect, Texture)> ();

		public static void DrawTexture (Rect position, Texture image) { drawn.Add ((position, image)); }
	}

	public class GUIElement : Behaviour {
		// Where the element stands on the screen, in pixels from the bottom left.
		public Rect screenRect;

		public bool HitTest (Vector3 screenPosition) { return screenRect.Contains (screenPosition); }
	}

	public class GUIText : GUIElement {
		public string text;
	}

	public class GUITexture : GUIElement {
		public Texture texture;
	}

	public class Animator : Behaviour {
		public string lastTrigger;

		public void SetTrigger (string name) { lastTrigger = name; }
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}
