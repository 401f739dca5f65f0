// Stand-in for the Unity engine's frame loop, not Unity itself. For the host alone: it supplies
// what each scene name builds, sets the input and runs the frames in Unity's order.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> scene = new List<GameObject> ();
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static int frameCount;	// frames since the scene was loaded
		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject> ();
		internal static string levelToLoad;
		static readonly Vector2 gravity = new Vector2 (0, -9.81f);
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();

		// Takes an object out of the scene, to be copied by Instantiate.
		public static GameObject Prefab (GameObject gameObject) {
			scene.Remove (gameObject);
			return gameObject;
		}

		// Empties the scene and builds the named one at once.
		public static void Load (string name) {
			scene.Clear ();
			touching.Clear ();
			frameCount = 0;
			Application.loadedLevelName = name;
			scenes[name] ();
		}

		// A new run: no objects, no saved prefs, no input, time running.
		public static void Reset () {
			scene.Clear ();
			destroyed.Clear ();
			touching.Clear ();
			PlayerPrefs.values.Clear ();
			Input.heldKeys.Clear ();
			Input.heldTouches.Clear ();
			Time.timeScale = 1;
			levelToLoad = null;
			frameCount = 0;
		}

		// One frame: Start, Update, the 2D step and contacts, OnGUI, destroyed objects removed, a
		// pending level load.
		public static void Frame () {
			frameCount++;
			List<MonoBehaviour> behaviours = scene.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour behaviour in behaviours) {
				if (!behaviour.started && Runs (behaviour)) {
					behaviour.started = true;
					behaviour.Call ("Start", null);
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.started && Runs (behaviour)) behaviour.Call ("Update", null);
			}
			Step ();
			GUI.drawn.Clear ();
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.started && Runs (behaviour)) behaviour.Call ("OnGUI", null);
			}
			scene.RemoveAll (destroyed.Contains);
			destroyed.Clear ();
			if (levelToLoad != null) {
				string name = levelToLoad;
				levelToLoad = null;
				Load (name);
			}
		}

		static bool Runs (MonoBehaviour behaviour) {
			return behaviour.enabled && behaviour.gameObject.activeSelf && !destroyed.Contains (behaviour.gameObject);
		}

		static void Step () {
			List<GameObject> live = scene.Where (o => o.activeSelf && !destroyed.Contains (o)).ToList ();
			foreach (GameObject o in live) {
				Rigidbody2D body = o.rigidbody2D;
				if (body == null) continue;
				body.velocity += gravity * body.gravityScale * Time.deltaTime;
				o.transform.position += (Vector3)(body.velocity * Time.deltaTime);
			}

			List<BoxCollider2D> boxes = live.Select (o => o.GetComponent<BoxCollider2D> ()).Where (box => box != null && box.enabled).ToList ();
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					if ((boxes[i].rigidbody2D != null || boxes[j].rigidbody2D != null) && Overlap (boxes[i], boxes[j])) {
						now.Add ((boxes[i], boxes[j]));
					}
				}
			}
			foreach (var pair in now) Contact (pair.Item1, pair.Item2, touching.Contains (pair) ? "Stay2D" : "Enter2D");
			foreach (var pair in touching) {
				if (!now.Contains (pair) && scene.Contains (pair.Item1.gameObject) && scene.Contains (pair.Item2.gameObject)) Contact (pair.Item1, pair.Item2, "Exit2D");
			}
			touching = now;
		}

		static bool Overlap (BoxCollider2D a, BoxCollider2D b) {
			Vector3 pa = a.transform.position, pb = b.transform.position;
			return Math.Abs (pa.x - pb.x) < (a.size.x + b.size.x) / 2 && Math.Abs (pa.y - pb.y) < (a.size.y + b.size.y) / 2;
		}

		static void Contact (BoxCollider2D a, BoxCollider2D b, string phase) {
			if (destroyed.Contains (a.gameObject) || destroyed.Contains (b.gameObject)) return;
			if (a.isTrigger || b.isTrigger) {
				a.gameObject.SendMessage ("OnTrigger" + phase, b);
				b.gameObject.SendMessage ("OnTrigger" + phase, a);
			} else {
				a.gameObject.SendMessage ("OnCollision" + phase, new Collision2D { gameObject = b.gameObject });
				b.gameObject.SendMessage ("OnCollision" + phase, new Collision2D { gameObject = a.gameObject });
			}
		}
	}
}
