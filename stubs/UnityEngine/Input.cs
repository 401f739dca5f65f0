// Stand-in for Unity's input, not Unity itself: the host sets the held keys and the touches.
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode { UpArrow, RightArrow, LeftArrow }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
		public float deltaTime;
	}

	public static class Input {
		public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode> ();
		public static readonly List<Touch> heldTouches = new List<Touch> ();

		public static bool GetKey (KeyCode key) { return heldKeys.Contains (key); }
		public static int touchCount { get { return heldTouches.Count; } }
		public static Touch GetTouch (int index) { return heldTouches[index]; }
	}
}
