using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, as Unity's is.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Play {
	// A new run with empty prefs, then the example's scene after its first frame.
	public static void Start (string sceneName = "stage1", bool atCheckPoint = false) {
		Engine.Reset ();
		StageStartInfo.Instance.isStartCheckPoint = atCheckPoint;
		Host.Start (sceneName);
	}

	public static GameObject Get (string name) {
		return Engine.scene.Find (o => o.name == name);
	}

	public static PlayerControl Player { get { return Get ("Player").GetComponent<PlayerControl> (); } }

	public static void Frames (int count) {
		for (int i = 0; i < count; i++) Engine.Frame ();
	}

	public static void MoveTo (GameObject moved, float x, float y) {
		moved.transform.position = new Vector3 (x, y, 0);
	}

	public static void Touch (float x, float y, TouchPhase phase) {
		Input.heldTouches.Add (new Touch { position = new Vector2 (x, y), phase = phase, deltaTime = Time.frameTime });
		Engine.Frame ();
		Input.heldTouches.Clear ();
	}

	// What the game and the stand-ins print while it runs.
	public static string Printed (Action action) {
		TextWriter console = Console.Out;
		var printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}
}
