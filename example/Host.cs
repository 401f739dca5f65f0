// The host's part, which Unity's editor and scenes do for the real game: builds the scenes that
// the code loads by name from the project's own classes, feeds the input and prints the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the two scenes the game loads by name, turns one command line into held input and frames,
/// and prints what each active object shows.
/// </summary>
public static class Host {
	const string usage = "commands: KEYS FRAMES (up+right 30, none 10) | touch X Y FRAMES | click OBJECT METHOD";

	public static void Start (string sceneName) {
		// Tests measure buttons and dialog margins against this 720 x 1280 screen at 320 dpi.
		Screen.width = 720;
		Screen.height = 1280;
		Screen.dpi = 320;
		// Both builders are registered before the first load, so any scene the code loads later by
		// name can be built again.
		Engine.scenes["stage1"] = Stage1;
		Engine.scenes["top"] = Top;
		Engine.Load (sceneName);
		// Runs the scene's first frame before any command or check.
		Engine.Frame ();
	}

	public static GameObject Find (string name) {
		// Only active objects match, so a hidden screen or the hidden one of a locked/unlocked
		// pair cannot be clicked.
		return Engine.scene.Find (o => o.activeSelf && o.name == name);
	}

	// KEYS FRAMES, touch X Y FRAMES, or click OBJECT METHOD.
	public static void Run (string line) {
		// Runs of spaces make no empty words. An empty line leaves no words, and words[0] then
		// throws into the usage message.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			if (words[0] == "click") {
				GameObject target = Find (words[1]);
				if (target == null) {
					Console.WriteLine ("no object " + words[1]);
					return;
				}
				// One frame follows the message so that what the click changed has taken effect.
				target.SendMessage (words[2]);
				Engine.Frame ();
			} else if (words[0] == "touch") {
				var position = new Vector2 (float.Parse (words[1]), float.Parse (words[2]));
				int frames = int.Parse (words[3]);
				for (int i = 0; i < frames; i++) {
					// First frame Began, last Ended, the rest Stationary: 3 frames give Began,
					// Stationary, Ended. With 1 frame only Began is sent, and with 0 nothing is.
					TouchPhase phase = i == 0 ? TouchPhase.Began : i == frames - 1 ? TouchPhase.Ended : TouchPhase.Stationary;
					// The first frame of a touch has no time behind it, so its deltaTime is 0.
					Input.heldTouches.Add (new Touch { position = position, phase = phase, deltaTime = i == 0 ? 0 : Time.frameTime });
					Engine.Frame ();
					// The touch is added again each frame, so it never outlives the frame it was
					// fed to.
					Input.heldTouches.Clear ();
				}
			} else {
				if (words[0] != "none") {
					foreach (string key in words[0].Split ('+')) {
						// Only up, right and left are known. Any other name throws into the usage
						// message, and keys added before it are dropped in the finally block.
						Input.heldKeys.Add (key == "up" ? KeyCode.UpArrow : key == "right" ? KeyCode.RightArrow : key == "left" ? KeyCode.LeftArrow : throw new FormatException ());
					}
				}
				// Keys stay held for every frame. "none" only lets frames pass, and a count of 0
				// or less runs none.
				for (int frames = int.Parse (words[1]); frames > 0; frames--) Engine.Frame ();
			}
			// A scene that was just loaded starts in its first frame.
			if (Engine.frameCount == 0) Engine.Frame ();
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			// Only bad numbers, unknown keys and too few words end here. A number too big for an
			// int throws OverflowException, which goes on to the caller.
			Console.WriteLine (usage);
		} finally {
			// Runs after errors and after the early return too, so no key or touch stays held into
			// the next command.
			Input.heldKeys.Clear ();
			Input.heldTouches.Clear ();
		}
	}

	// The active objects, one line a name: where they stand in the world (not for GUI, nor in "top",
	// which has no camera), and the texts they show; then what GUI drew.
	public static void Print () {
		Console.WriteLine ("== " + Application.loadedLevelName + ", frame " + Engine.frameCount + (Time.timeScale == 0 ? ", paused" : ""));
		// Only a scene with a CameraControl has world positions worth printing.
		bool world = Engine.scene.Exists (o => o.GetComponent<CameraControl> () != null);
		foreach (var named in Engine.scene.Where (o => o.activeSelf).GroupBy (o => o.name)) {
			// With several objects of one name, only the highest is described, along with the
			// count.
			GameObject top = named.OrderByDescending (o => o.transform.position.y).First ();
			// GUI elements and UI texts sit on the screen, so their world position is left out.
			bool onScreen = !world || top.GetComponent<GUIElement> () != null || top.GetComponent<Text> () != null;
			string texts = string.Concat (top.GetComponents<GUIText> ().Select (t => t.text)
				.Concat (top.GetComponents<Text> ().Select (t => t.text))
				.Where (text => !string.IsNullOrEmpty (text)).Select (text => " \"" + text + "\""));
			Animator animator = top.GetComponent<Animator> ();
			Quaternion r = top.transform.rotation;
			Console.WriteLine ("  " + top.name + (named.Count () > 1 ? " x" + named.Count () + ", top one" : "")
				+ (top.GetComponent<GUITexture> () is GUITexture button && button.screenRect.width > 0 ? string.Format (" at {0}, {1} size {2} x {3}", button.screenRect.x, button.screenRect.y, button.screenRect.width, button.screenRect.height) : "")
				+ (onScreen ? "" : string.Format (" ({0:0.0}, {1:0.0})", top.transform.position.x, top.transform.position.y))
				+ (r.x != 0 || r.y != 0 || r.z != 0 ? string.Format (" turned ({0}, {1}, {2}, {3})", r.x, r.y, r.z, r.w) : "")
				+ (animator != null && animator.lastTrigger != null ? " " + animator.lastTrigger : "")
				+ texts);
		}
		foreach (var drawn in GUI.drawn) {
			Rect p = drawn.position;
			Console.WriteLine ("  GUI drew " + drawn.image.name + " at " + p.x + ", " + p.y + " size " + p.width + " x " + p.height);
		}
	}

	static GameObject Make (string name, float x, float y) {
		var made = new GameObject (name);
		made.transform.position = new Vector3 (x, y, 0);
		return made;
	}

	static GameObject Dialog (string name) {
		GameObject dialog = Make (name, 0, 0);
		// The background is named after the dialog, so the "GUI drew" line shows which dialog it
		// was.
		dialog.AddComponent<GUITexture> ().texture = new Texture { name = name + " background" };
		dialog.AddComponent<GUITextureDialogBase> ();
		return dialog;
	}

	static Rigidbody2D Body (GameObject owner, float gravityScale = 1, float mass = 1) {
		owner.AddComponent<BoxCollider2D> ();
		Rigidbody2D body = owner.AddComponent<Rigidbody2D> ();
		body.gravityScale = gravityScale;
		body.mass = mass;
		return body;
	}

	static GUITexture Button (string name, float x, float y) {
		GUITexture button = Make (name, 0, 0).AddComponent<GUITexture> ();
		// Each button is 160 x 160. The pause button at 560, 1120 fills the top-right corner: 560
		// + 160 = 720 and 1120 + 160 = 1280.
		button.screenRect = new Rect (x, y, 160, 160);
		return button;
	}

	static void Stage1 () {
		// The game-over view starts before the player, who hides it.
		GameObject view = Dialog ("GameOverView");
		// The three Texts are added in the order the tests read them back: score, spot, best.
		GameResult result = view.AddComponent<GameResult> ();
		result.resultScoreText = view.AddComponent<Text> ();
		result.resultSpotText = view.AddComponent<Text> ();
		result.hiScoreText = view.AddComponent<Text> ();
		result.ga = view.AddComponent<CGoogleAnalytics> ();
		view.AddComponent<GameOverControl> ().banner = view.AddComponent<NendAdBanner> ();

		GameObject playerObject = Make ("Player", 0, 0);
		playerObject.tag = "MyPlayer";
		Body (playerObject, 1, 0.5f);
		playerObject.AddComponent<Animator> ();
		PlayerControl player = playerObject.AddComponent<PlayerControl> ();
		player.gameOverView = view;
		player.gameResult = result;

		Make ("Main Camera", 0, 0).AddComponent<CameraControl> ().player = player;
		GameObject score = Make ("Score", 0, 0);
		score.AddComponent<GUIText> ();
		score.AddComponent<ScoreControl> ().player = player;

		SceneControl scene = Make ("SceneControl", 0, 0).AddComponent<SceneControl> ();
		scene.player = player;
		// Tiles are used in this order; the tests expect Tile0, Tile1, Tile2, Tile0 up from the
		// bottom.
		scene.backgrounds = new[] { Engine.Prefab (Make ("Tile0", 0, 0)), Engine.Prefab (Make ("Tile1", 0, 0)), Engine.Prefab (Make ("Tile2", 0, 0)) };
		scene.checkPointBackground = Engine.Prefab (Make ("CheckPointTile", 0, 0));

		GameObject pauseScreen = Dialog ("PauseScreen");
		pauseScreen.AddComponent<PauseScreen> ();
		Button ("PauseButton", 560, 1120).gameObject.AddComponent<PauseButton> ().pauseScreen = pauseScreen;

		Controller controller = Make ("Controller", 0, 0).AddComponent<Controller> ();
		controller.player = player;
		// Touches at 200, 50 fall in RightButton (160 to 320) and at 600, 50 in JumpButton (560 to
		// 720).
		controller.leftButton = Button ("LeftButton", 0, 0);
		controller.rightButton = Button ("RightButton", 160, 0);
		controller.jumpButton = Button ("JumpButton", 560, 0);

		// The tests expect height 30 to be the value saved on reaching this flag.
		GameObject flag = Make ("CheckPoint", 0, 30);
		flag.AddComponent<BoxCollider2D> ().isTrigger = true;
		CheckPoint checkPoint = flag.AddComponent<CheckPoint> ();
		checkPoint.checkOnObject = Make ("CheckPoint reached", 0, 30);
		checkPoint.checkOffObject = Make ("CheckPoint not reached", 0, 30);

		// One of each obstacle above the start, off the straight line up.
		BlockControl block = Make ("Block", 3, 8).AddComponent<BlockControl> ();
		block.moveType = BlockControl.MOVE_TYPE.REVERSE_HORIZONTAL;
		block.move = new Vector3 (1, 0, 0);
		block.left = 2;
		block.right = 5;

		GameObject moveEnemyObject = Make ("MoveEnemy", -3, 12);
		moveEnemyObject.AddComponent<BoxCollider2D> ();
		MoveEnemyControl moveEnemy = moveEnemyObject.AddComponent<MoveEnemyControl> ();
		moveEnemy.moveType = MoveEnemyControl.MOVE_TYPE.REVERSE_VERTICAL;
		moveEnemy.move = new Vector3 (0, 1, 0);
		moveEnemy.bottom = 10;
		moveEnemy.top = 14;

		GameObject carasuObject = Make ("Carasu", 3, 16);
		carasuObject.AddComponent<BoxCollider2D> ();
		CarasuControl carasu = carasuObject.AddComponent<CarasuControl> ();
		carasu.move = new Vector3 (1, 0, 0);
		carasu.left = 2;
		carasu.right = 5;

		GameObject ball = Make ("Ball", -2, 22);
		Body (ball);
		ball.AddComponent<BallEnemy> ();

		GameObject omori = Make ("Omori", 2, 26);
		Body (omori);
		omori.AddComponent<OmoriControl> ();

		GameObject furiko = Make ("Furiko", 2, 34);
		// No gravity keeps it at its height; mass 8 is far above the player's 0.5.
		Body (furiko, 0, 8);
		furiko.AddComponent<FurikoControl> ();

		GameObject fireBall = Engine.Prefab (Make ("FireBall", 0, 0));
		Body (fireBall).GetComponent<BoxCollider2D> ().isTrigger = true;
		fireBall.AddComponent<FireBallEnemy> ();
		GameObject pot = Make ("Pot", 3, 40);
		pot.tag = "Pot";
		pot.AddComponent<BoxCollider2D> ().isTrigger = true;
		PotControl potControl = pot.AddComponent<PotControl> ();
		potControl.createEnemy = fireBall;
		potControl.createEnemyMode = PotControl.CREATE_ENEMY_MODE.TO_RIGHT;

		// The prefab and the emitter share one spot at height 45.
		GameObject emitted = Engine.Prefab (Make ("EmittedBall", -4, 45));
		Body (emitted);
		emitted.AddComponent<BallEnemy> ();
		Make ("Emitter", -4, 45).AddComponent<Emitter> ().enemy = emitted;

		GameObject item = Make ("StaminaItem", 0, 50);
		item.AddComponent<BoxCollider2D> ().isTrigger = true;
		item.AddComponent<StaminaItem> ();
	}

	static void Top () {
		// One button per spot. Its index points into SpotMaster.master, and its names are the ones
		// the tests look up.
		for (int i = 0; i < SpotMaster.master.Length; i++) {
			SpotButton button = Make ("Spot" + i, 0, 0).AddComponent<SpotButton> ();
			button.index = i;
			button.getScreen = Make ("Spot" + i + " unlocked", 0, 0);
			button.nameText = button.getScreen.AddComponent<Text> ();
			button.heightText = button.getScreen.AddComponent<Text> ();
			button.notScreen = Make ("Spot" + i + " locked", 0, 0);
		}
		Make ("CloseButton", 0, 0).AddComponent<CloseButton> ();
	}
}
